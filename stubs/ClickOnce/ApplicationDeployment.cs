// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce, Windows-only: Mono's
// System.Deployment has no public types). A program run under Mono is never ClickOnce-deployed.
using System;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment() { }

        /// <summary>Always false: the program was started directly, not installed by ClickOnce.</summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        /// Throws, as the framework does when the program is not network-deployed. Callers read it
        /// only after checking IsNetworkDeployed.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("Application identity is not set: the application is not network deployed."); }
        }

        /// <summary>Members read on CurrentDeployment; never reached because no instance exists.</summary>
        public bool IsFirstRun { get { return false; } }

        public string DataDirectory { get { return AppDomain.CurrentDomain.BaseDirectory; } }
    }
}
