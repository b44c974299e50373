/*
 * Shows the list-of-updates page in a window of its own, with a presenter and an engine built here
 * and a fixed set of sample updates. Main builds the form and page, links the presenter and fills
 * the page before the message loop starts. The presenter keeps its updates in fields, answers the
 * page's calls for check changes, size totals and searches, and reaches the page only through the
 * view it was given. The engine answers for all of its own sub-interfaces and reports full access,
 * nothing pending and no serial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriroRio.Common;
using PriroRio.UpdatePresentation;
using PriroRio.UpdateView.ListOfUpdatesViews.GridControl;

namespace PriroRio.UpdateView.Example
{
    /// <summary>
    /// Hosts the list-of-updates page the way a host program does: a form with the page, a
    /// presenter and an engine of its own, and a handful of updates.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Update Service";
            form.ClientSize = new System.Drawing.Size(900, 560);
            UsXtraGridPage page = new UsXtraGridPage();
            page.Dock = DockStyle.Fill;
            form.Controls.Add(page);

            // ShowUpdates needs the view field, which only the View setter assigns, so the
            // presenter must be linked to the page before it is filled.
            ExamplePresenter presenter = new ExamplePresenter(new ExampleEngine());
            page.Presenter = presenter;
            // The first fill leaves the patch out and puts an empty patch group in its place,
            // which CheckForUpdatesPressed later fills.
            presenter.ShowUpdates(false);
            Application.Run(form);
        }
    }

    /// <summary>
    /// The page's presenter and its parent: it enforces the dependency rules when updates are
    /// checked, and searches for all updates when asked.
    /// </summary>
    internal class ExamplePresenter : IListOfUpdatesPagePresenter, IUpdatePresenter
    {
        /// <summary>
        /// Only these updates count towards the hidden total; the locked update and the patch are
        /// kept apart in their own fields.
        /// </summary>
        private readonly List<UpdateBase> updates = new List<UpdateBase>();
        private readonly UpdateBase patch;
        private readonly UpdateBase locked;
        private IListOfUpdatesPageView view;

        public ExamplePresenter(IUpdateEngine engine)
        {
            this.Engine = engine;

            // An upgrade from the installed 2.0 to 2.1, carrying a resolvable warning against
            // Signal Viewer versions 1.0 to 1.4.
            UpdateBase runtime = Update("runtime", "Runtime Engine 2.1", UpdateSeverity.Critical, UpdateSoftwareType.Runtime, 48500000);
            runtime.DescriptionType = TemplateTextGeneration.UpdateDescriptionType.Upgrade;
            runtime.ProductName = "Runtime Engine";
            runtime.Version = "2.1";
            runtime.InstalledVersion = "2.0";
            // The engine here returns null for Config; the Notification constructor does not keep
            // it.
            Notification incompatibility = new Notification(engine.Config, UpdateNotificationType.Incompatible);
            incompatibility.Severity = NotificationSeverity.Warning;
            incompatibility.TextType = TemplateTextGeneration.NotificationTextType.Resolvable;
            incompatibility.Products.Add(new ProductVersionRange { Name = "Signal Viewer", LowestVersion = "1.0", HighestVersion = "1.4" });
            incompatibility.Description = "Versions up to 1.4 cannot load the new runtime engine.";
            incompatibility.Url = "https://example.com/updates/runtime-2.1";
            runtime.Notifications.Add(incompatibility);

            UpdateBase driver = Update("driver", "Device Driver 5.3", UpdateSeverity.Urgent, UpdateSoftwareType.Driver, 210000000);
            UpdateBase support = Update("support", "Driver Support Files 5.3", UpdateSeverity.Recommended, UpdateSoftwareType.Driver, 3200000);
            // The one cluster is added to both sides, as the driver's required dependency and as
            // the support files' dependent one, so the link can be followed from either update.
            DependencyCluster needsSupport = new DependencyCluster(driver, new[] { support });
            driver.RequiredDependencies.Add(needsSupport);
            support.DependentDependencies.Add(needsSupport);

            UpdateBase editor = Update("editor", "Editor 7.0", UpdateSeverity.Other, UpdateSoftwareType.Application, 96000000);
            // The help update is reached only through the editor's chained updates and is not in
            // the updates list.
            editor.ChainedUpdates.Add(Update("editor-help", "Editor 7.0 Help", UpdateSeverity.Other, UpdateSoftwareType.Application, 12000000));
            editor.EnableFeatureTree = true;

            this.locked = Update("toolkit", "Analysis Toolkit 3.2", UpdateSeverity.Other, UpdateSoftwareType.Toolkit, 15000000);
            // The engine answers NoSerialNumber for every update, so this update has no active
            // programme behind it.
            this.locked.SspRequired = true;
            this.patch = Update("patch", "Runtime Engine 2.0 Patch 1", UpdateSeverity.Patch, UpdateSoftwareType.Runtime, 800000);
            this.updates.AddRange(new[] { runtime, driver, support, editor });
        }

        public IListOfUpdatesPageView View
        {
            set { this.view = value; }
        }

        public IUpdatePresenter ParentPresenter
        {
            get { return this; }
        }

        public IUpdateEngine Engine { get; private set; }

        public OptionsUpdateSearchType UpdateSearchType { private get; set; }

        /// <summary>
        /// Fills the page: the updates found, the SSP-locked one, and the patches either found or
        /// as an empty group that a search can fill.
        /// </summary>
        public void ShowUpdates(bool allUpdates)
        {
            this.view.StartUpdate();
            foreach (UpdateBase update in this.updates)
            {
                this.view.AddUpdate(update, false, true, true);
            }

            // Added like the others except that the third argument is false.
            this.view.AddUpdate(this.locked, false, false, true);
            if (allUpdates)
            {
                this.view.AddUpdate(this.patch, false, true, true);
            }
            else
            {
                // Without a search the patch group still shows, empty but checkable.
                this.view.AddEmptyGroup(UpdateSeverity.Patch, PlaceholderGroupStatus.EmptyAndCheckable);
            }

            this.view.EndUpdate();
            // Counts only the four updates in the list, e.g. 0 when none of them is marked hidden.
            this.view.DisplayHiddenUpdateCount(this.updates.Count(update => update.Hidden));
        }

        /// <summary>
        /// The order matters: the rules run first so that the size total reflects the checks they
        /// add or remove.
        /// </summary>
        public void UpdateChecked(List<UpdateBase> changed)
        {
            this.view.EnforceRequiredUpdates(changed);
            this.view.DisableIncludedUpdates();
            this.view.DisableDuplicateUpdates();
            this.UpdateTotalSizeOfSelectedUpdates();
        }

        public void UpdateTotalSizeOfSelectedUpdates()
        {
            // Sums the byte sizes of the checked updates; for example the driver and its support
            // files give 210000000 + 3200000 = 213200000.
            long total = this.view.GetCheckedUpdates(true).Sum(update => update.Size);
            Console.WriteLine("Selected: " + StringUtils.BytesToFormattedString(total, false));
        }

        public void CheckForUpdatesPressed()
        {
            this.ShowUpdates(true);
        }

        /// <summary>
        /// Builds a sample update whose address ends in its id and whose description repeats its
        /// name.
        /// </summary>
        private static UpdateBase Update(string id, string name, UpdateSeverity severity, UpdateSoftwareType type, long size)
        {
            return new UpdateBase
            {
                Id = id,
                DisplayName = name,
                Severity = severity,
                SoftwareType = type,
                Size = size,
                Url = "https://example.com/updates/" + id,
                Description = name + " brings fixes and improvements."
            };
        }
    }

    /// <summary>
    /// The engine: every access allowed, nothing downloading. Its serial number manager stands
    /// for a licence server and so always answers that there is no serial number.
    /// </summary>
    internal class ExampleEngine : IUpdateEngine, IUpdateOptions, IAccessModeProvider, ISerialNumberManager, IReport, IRegistryUtils
    {
        public IReport Report
        {
            get { return this; }
        }

        public IRegistryUtils RegistryUtils
        {
            get { return this; }
        }

        public IUpdateOptions Options
        {
            get { return this; }
        }

        public IAccessModeProvider AccessMode
        {
            get { return this; }
        }

        public ISerialNumberManager SerialNumberManager
        {
            get { return this; }
        }

        public object Config
        {
            get { return null; }
        }

        public OptionsDownloadMode DownloadMode
        {
            get { return OptionsDownloadMode.IncompatibilityPopup; }
        }

        public bool HasIncompleteUpdates()
        {
            // Nothing is ever pending, so the page never sees unfinished or ready-to-install
            // updates.
            return false;
        }

        public bool AreUpdatesReadyForInstall()
        {
            return false;
        }

        public Common.AccessMode GetAccessMode()
        {
            return Common.AccessMode.All;
        }

        public SerialNumberSSPStatus GetSspStatusForUpdate(UpdateBase update)
        {
            return SerialNumberSSPStatus.NoSerialNumber;
        }
    }
}
