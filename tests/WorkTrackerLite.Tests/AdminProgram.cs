using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mivero.windows.forms;
using mivero.windows.forms.Activators;
using mivero.windows.forms.CommonForms;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The admin program joined as its main form's Load joins it (handlers, validators and FormsMap
    /// commands registered from the program's app.config, which is the test host's config, see the
    /// csproj), on a fresh database; the main form is then shown without its Load, so that the lists
    /// open in its MDI area. The registries are static: the tests using this share AdminScreensTests'
    /// collection.
    /// </summary>
    public sealed class AdminProgram : IDisposable
    {
        public CompactDb Db { get; } = new CompactDb();
        public FormWorkTrackerLite Main { get; }

        public AdminProgram()
        {
            // The program runs from its own folder, where it loads the handler assemblies named in its
            // config (the activators move to the test host's folder).
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            UserInterfaceActivator.CommandBinders.Clear();
            Main = new Shown();
            SplashScreen.CloseForm();
            Gui.Call(Main, "InitializeEntityHanlders");
            Gui.Call(Main, "InitializeConnectionString", Db.ConnectionString);
            Gui.Call(Main, "InitializeEntityValidators");
            Gui.Call(Main, "InitializeUserInterfaceLayer");
            // The activators load the forms from the running exe, here the test host.
            foreach (UserInterfaceActivator oActivator in UserInterfaceActivator.CommandBinders.Values)
            {
                oActivator.UIClassAssembly = typeof(FormWorkTrackerLite).Assembly.Location;
            }
            Main.Show();
        }

        /// <summary>The main form shown without its Load (the start job), as the MDI area the lists open in.</summary>
        private sealed class Shown : FormWorkTrackerLite
        {
            protected override void OnLoad(EventArgs e) { }
        }

        public T Handler<T>(string sEntity) => (T)EntityHandler.EntityHandlers["WorkTrackerLite.BusinessLayer." + sEntity];

        /// <summary>Opens a FormsMap command as its menu item does; returns the form it shows.</summary>
        public T Open<T>(string sCommand) where T : Form => (T)UserInterfaceActivator.CommandBinders[sCommand].ActivateUIObject();

        /// <summary>
        /// Opens a FormsMap dialog on an entity, as the lists' New and Modify do, answering its modal
        /// windows with fReply (see Gui.Answer).
        /// </summary>
        public void Dialog(string sCommand, BusinessEntity oEntity, Action<Form, int> fReply)
        {
            UserInterfaceActivator oActivator = UserInterfaceActivator.CommandBinders[sCommand];
            EventHandler<ActivatingEventArgs> fActivating = (s, e) => ((FormEntityDialog)e.UserInterfaceObject).Entity = oEntity;
            oActivator.UIObjectActivating += fActivating;
            Gui.Answer(() => oActivator.ActivateUIObject(), fReply);
            oActivator.UIObjectActivating -= fActivating;
        }

        public void Dispose()
        {
            Main.Dispose();
            Db.Dispose();
        }
    }

    /// <summary>Reaching the forms' members and answering the modal windows they open.</summary>
    public static class Gui
    {
        private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string sField)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo oField = t.GetField(sField, ANY | BindingFlags.DeclaredOnly);
                if (oField != null) return (T)oField.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, sField);
        }

        public static object Call(object o, string sMethod, params object[] aoArgs)
        {
            MethodInfo oMethod = null;
            for (Type t = o.GetType(); oMethod == null && t != null; t = t.BaseType)
            {
                oMethod = t.GetMethods(ANY | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == sMethod && m.GetParameters().Length == aoArgs.Length);
            }
            try { return oMethod.Invoke(o, aoArgs); }
            catch (TargetInvocationException oEx) { throw oEx.InnerException; }
        }

        /// <summary>Fills the named controls of a form as a user would.</summary>
        public static void Fill(Control oForm, params (string Control, object Value)[] aoValues)
        {
            foreach ((string sControl, object oValue) in aoValues)
            {
                switch (Get<Control>(oForm, sControl))
                {
                    case NumericUpDown o: o.Value = Convert.ToDecimal(oValue); break;
                    case DateTimePicker o: o.Value = (DateTime)oValue; break;
                    case CheckBox o: o.Checked = (bool)oValue; break;
                    case RadioButton o: o.Checked = (bool)oValue; break;
                    case ComboBox o: o.SelectedIndex = o.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == (string)oValue); break;
                    case Control o: o.Text = (string)oValue; break;
                }
            }
        }

        /// <summary>Clicks a button that opens no modal window.</summary>
        public static void Click(Control oOwner, string sButton) => Get<Button>(oOwner, sButton).PerformClick();

        /// <summary>Clicks a button once the current modal turn is over, as a user's click comes.</summary>
        public static void Press(Control oOwner, string sButton) => oOwner.BeginInvoke(new Action(Get<Button>(oOwner, sButton).PerformClick));

        /// <summary>The messages of a validation dialog, or the text of a message box (Mono's field).</summary>
        public static string[] Texts(Form oForm) => oForm is FormValidation oValidation
            ? oValidation.Results.Select(o => o.ResultMessage).ToArray()
            : new[] { Get<string>(oForm, "msgbox_text") };

        /// <summary>Runs a handler, answering each modal window it opens with the next answer; returns their captions.</summary>
        public static List<string> Run(object oForm, string sHandler, params DialogResult[] aeAnswers)
        {
            Queue<DialogResult> oAnswers = new Queue<DialogResult>(aeAnswers);
            return Run(oForm, sHandler, oBox => oBox.DialogResult = oAnswers.Count > 0 ? oAnswers.Dequeue() : DialogResult.Cancel);
        }

        public static List<string> Run(object oForm, string sHandler, Action<Form> fAnswer)
        {
            List<string> asCaptions = new List<string>();
            bool bEvent = oForm.GetType().GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetParameters().Length == 2;
            Answer(() => Call(oForm, sHandler, bEvent ? new[] { oForm, EventArgs.Empty } : new object[0]), (oBox, n) =>
            {
                asCaptions.Add(oBox.Text);
                fAnswer(oBox);
            });
            return asCaptions;
        }

        /// <summary>
        /// Runs an action and hands the innermost modal window (dialog, message box) to fReply each
        /// time it changes, with the number of earlier turns of that window; fReply runs from a timer
        /// ticking in the window's own modal loop.
        /// </summary>
        public static void Answer(Action oAction, Action<Form, int> fReply)
        {
            Dictionary<Form, int> aiTurns = new Dictionary<Form, int>();
            Form oTop = null;
            using (Timer oTimer = new Timer { Interval = 50 })
            {
                oTimer.Tick += (s, e) =>
                {
                    Form oModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (oModal != null && oModal != oTop)
                    {
                        aiTurns.TryGetValue(oModal, out int iTurn);
                        aiTurns[oModal] = iTurn + 1;
                        fReply(oTop = oModal, iTurn);
                    }
                };
                oTimer.Start();
                oAction();
            }
        }
    }
}
