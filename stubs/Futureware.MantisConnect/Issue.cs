// Stand-in for Futureware.MantisConnect (Mantis bug-tracker client, not served by any package registry).
// The issue data sent to Mantis.
namespace Futureware.MantisConnect
{
    /// <summary>A reference to a Mantis object (project, priority, severity…) by name.</summary>
    public class ObjectRef
    {
        public ObjectRef(string name) { Name = name; }

        public string Name { get; }
    }

    public class User
    {
        public string Name { get; set; }
    }

    public class Issue
    {
        public ObjectRef Project { get; set; }
        public ObjectRef Priority { get; set; }
        public ObjectRef Severity { get; set; }
        public ObjectRef Reproducibility { get; set; }
        public ObjectRef Category { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string ProductVersion { get; set; }
        public User ReportedBy { get; set; }
    }
}
