/*
 * Exercises view models over a developer saved in a fresh compact database. The constructor
 * creates that developer with one current rate of 20, and each test reads it back, edits it
 * through a view model and writes the model with the handler's Update. The test calls Update after
 * Accept and only then reads back. The stub View lets Accept and Cancel set a DialogResult that
 * the test checks.
 */
using System;
using System.Linq;
using MiveRo.Framework.Business;
using MiveRo.Framework.Windows;
using MiveRo.Framework.Windows.ViewModels;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// Part 002's view models over records read and saved through part 005's handlers, as a caller
    /// of the library uses them with its own view.
    /// </summary>
    public class ViewModelTests : IDisposable
    {
        private readonly CompactDb m_oDb = new CompactDb();
        /// <summary>
        /// Shared by the constructor and the tests. Create on it fills the new developer's id,
        /// which is kept in m_iId.
        /// </summary>
        private readonly SviluppatoriHandler m_oHandler;
        private readonly int m_iId;

        /// <summary>A developer with one current pay rate of 20.</summary>
        public ViewModelTests()
        {
            Sviluppatore oNew = new Sviluppatore { Nome = "Mario", Cognome = "Rossi", UtenteWindows = "mario" };
            oNew.Retribuzioni.Add(new Retribuzione { RetribuzioneOraria = 20, State = EntityState.New });
            m_oHandler = m_oDb.Handler<SviluppatoriHandler>();
            m_oHandler.Create(oNew);
            m_iId = oNew.IdSviluppatore;
        }

        public void Dispose() => m_oDb.Dispose();

        /// <summary>
        /// A minimal view: Close does nothing, and DialogResult is only a stored value, so the
        /// tests can read what the commands set.
        /// </summary>
        private sealed class View : IView
        {
            public object DataContext { get; set; }
            public bool? DialogResult { get; set; }
            public void Close() { }
        }

        /// <summary>A parent view model with its child list, found by the property name.</summary>
        private sealed class SviluppatoreViewModel : EntityViewModel<Sviluppatore>
        {
            /// <summary>
            /// Starts empty; SetEntity fills it from the model's rates, as the second test shows.
            /// </summary>
            public EntityCollectionViewModel<Retribuzione> Retribuzioni { get; } = new EntityCollectionViewModel<Retribuzione>();
            public SviluppatoreViewModel(Sviluppatore oEntity) : base(oEntity) { }
        }

        [Fact]
        public void EntityViewModel_AcceptSavesThroughHandler_CancelReverts()
        {
            SviluppatoreViewModel oViewModel = new SviluppatoreViewModel((Sviluppatore)m_oHandler.Read(m_iId));
            View oView = new View { DataContext = oViewModel };
            Assert.Equal("Rossi", oViewModel["Cognome"]);

            oViewModel["Cognome"] = "Verdi";
            oViewModel.Accept.Execute(oView);
            m_oHandler.Update(oViewModel.Model);
            Assert.True(oView.DialogResult);
            Assert.Equal("Verdi", ((Sviluppatore)m_oHandler.Read(m_iId)).Cognome);

            // This edit is never accepted. Cancel must restore the last accepted value, Verdi, not
            // the original Rossi, leave the model untouched and reset the state to Unchanged.
            oViewModel["Cognome"] = "Neri";
            oViewModel.Cancel.Execute(oView);
            Assert.False(oView.DialogResult);
            Assert.Equal(("Verdi", "Verdi", ViewModelState.Unchanged), (oViewModel["Cognome"], oViewModel.Model.Cognome, oViewModel.State));
        }

        [Fact]
        public void ParentViewModel_AddedChildWrittenBackAndFollowed()
        {
            SviluppatoreViewModel oViewModel = new SviluppatoreViewModel((Sviluppatore)m_oHandler.Read(m_iId));
            // After SetEntity, the single child is the rate of 20 made in the constructor.
            oViewModel.SetEntity();
            Assert.Equal(20.0, Assert.Single(oViewModel.Retribuzioni)["RetribuzioneOraria"]);

            // The added rate is not current, so the developer keeps exactly one current rate and
            // GetRetribuzioneAttuale still returns 20.
            EntityViewModel<Retribuzione> oAdded = new EntityViewModel<Retribuzione>(
                new Retribuzione { RetribuzioneOraria = 18, IsRetribuzioneAttuale = false, State = EntityState.New });
            oViewModel.Retribuzioni.Add(oAdded);
            // Accept runs here with a null view, so no DialogResult is set.
            oViewModel.Accept.Execute(null);
            m_oHandler.Update(oViewModel.Model);
            Sviluppatore oRead = (Sviluppatore)m_oHandler.Read(m_iId);
            // Sorted because the order of the read rates is not part of the check.
            Assert.Equal(new[] { 18.0, 20.0 }, oRead.Retribuzioni.Cast<Retribuzione>().Select(o => o.RetribuzioneOraria).OrderBy(d => d));
            Assert.Equal(20, oRead.GetRetribuzioneAttuale().RetribuzioneOraria);

            // After Accept the collection is Unchanged. Editing one child afterwards turns it
            // Modified, so the parent list follows its children's changes.
            Assert.Equal(ViewModelState.Unchanged, oViewModel.Retribuzioni.State);
            oAdded["RetribuzioneOraria"] = 19.0;
            Assert.Equal(ViewModelState.Modified, oViewModel.Retribuzioni.State);
        }
    }
}
