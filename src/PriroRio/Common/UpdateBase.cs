using System.Collections.Generic;

namespace PriroRio.Common
{
    /// <summary>
    /// An update as the engine found it: what it is, its size and state, its notifications, and
    /// how it relates to other updates.
    /// </summary>
    public class UpdateBase
    {
        public UpdateBase()
        {
            this.CanBeDownloaded = true;
            this.Notifications = new List<Notification>();
            this.ChainedUpdates = new List<UpdateBase>();
            this.InclusiveUpdates = new Dictionary<string, UpdateBase>();
            this.DuplicateUpdates = new List<UpdateBase>();
            this.RequiredDependencies = new List<DependencyCluster>();
            this.DisallowedDependencies = new List<DependencyCluster>();
            this.DependentDependencies = new List<DependencyCluster>();
        }

        public string Id { get; set; }

        public string DisplayName { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// The download size in bytes, without chained updates.
        /// </summary>
        public long Size { get; set; }

        public UpdateSeverity Severity { get; set; }

        public UpdateSoftwareType SoftwareType { get; set; }

        /// <summary>
        /// What a distribution holds; null when unknown.
        /// </summary>
        public UpdateInfo UpdateInfo { get; set; }

        public UpdateState State { get; set; }

        /// <summary>
        /// The plain description, used when the update names no description template.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The template that describes the update; null uses <see cref="Description"/>.
        /// </summary>
        public TemplateTextGeneration.UpdateDescriptionType? DescriptionType { get; set; }

        public string ProductName { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// The version of the product installed now, if any.
        /// </summary>
        public string InstalledVersion { get; set; }

        public bool Downloaded { get; set; }

        public bool CanBeDownloaded { get; set; }

        /// <summary>
        /// True once the update has been shown to the user before.
        /// </summary>
        public bool Displayed { get; set; }

        public bool EnableFeatureTree { get; set; }

        public bool ShowFeatureTree { get; set; }

        public bool Hidden { get; set; }

        public bool AlreadyIncluded { get; set; }

        /// <summary>
        /// True when installing the update needs an active software service programme.
        /// </summary>
        public bool SspRequired { get; set; }

        public List<Notification> Notifications { get; private set; }

        /// <summary>
        /// Updates installed together with this one.
        /// </summary>
        public List<UpdateBase> ChainedUpdates { get; private set; }

        /// <summary>
        /// Updates that include this one, by id.
        /// </summary>
        public Dictionary<string, UpdateBase> InclusiveUpdates { get; private set; }

        /// <summary>
        /// Updates that install the same thing as this one.
        /// </summary>
        public List<UpdateBase> DuplicateUpdates { get; private set; }

        /// <summary>
        /// Dependencies of this update that one of their updates must satisfy.
        /// </summary>
        public List<DependencyCluster> RequiredDependencies { get; private set; }

        /// <summary>
        /// Dependencies of this update whose updates must not be installed with it.
        /// </summary>
        public List<DependencyCluster> DisallowedDependencies { get; private set; }

        /// <summary>
        /// Dependencies of other updates that this update can satisfy.
        /// </summary>
        public List<DependencyCluster> DependentDependencies { get; private set; }

        public string GetDisplayName()
        {
            return this.DisplayName;
        }

        public string GetUrl()
        {
            return this.Url;
        }

        /// <summary>
        /// True for the updates grouped under the critical heading.
        /// </summary>
        public bool IsCritical()
        {
            return UpdateSeverityBehavior.GetSeverityforGrouping(this.Severity) == UpdateSeverity.Critical;
        }

        /// <summary>
        /// The size to show: the update's own, plus its whole chain's when asked.
        /// </summary>
        public long GetSizeForDisplay(bool includeChainedUpdates)
        {
            long size = this.Size;
            if (includeChainedUpdates)
            {
                List<UpdateBase> chained = new List<UpdateBase>();
                this.GetChainedUpdatesRecursive(ref chained);
                foreach (UpdateBase update in chained)
                {
                    size += update.Size;
                }
            }

            return size;
        }

        /// <summary>
        /// Adds the whole chain below this update to the list, each update once.
        /// </summary>
        public void GetChainedUpdatesRecursive(ref List<UpdateBase> chained)
        {
            foreach (UpdateBase update in this.ChainedUpdates)
            {
                if (update != this && !chained.Contains(update))
                {
                    chained.Add(update);
                    update.GetChainedUpdatesRecursive(ref chained);
                }
            }
        }
    }

    /// <summary>
    /// What a distribution update holds.
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// The kind of software the distribution installs.
        /// </summary>
        public UpdateSoftwareType DistributionType { get; set; }
    }
}
