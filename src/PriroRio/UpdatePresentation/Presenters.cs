using System.Collections.Generic;
using PriroRio.Common;

namespace PriroRio.UpdatePresentation
{
    /// <summary>
    /// The presenter of the list-of-updates page, which the host hands to the page.
    /// </summary>
    public interface IListOfUpdatesPagePresenter
    {
        /// <summary>
        /// The page, which sets itself here when it is given the presenter.
        /// </summary>
        IListOfUpdatesPageView View { set; }

        IUpdatePresenter ParentPresenter { get; }

        /// <summary>
        /// Told when the user checks or unchecks updates.
        /// </summary>
        void UpdateChecked(List<UpdateBase> updates);

        void UpdateTotalSizeOfSelectedUpdates();
    }

    /// <summary>
    /// The presenter of the whole update window: it owns the engine and starts searches.
    /// </summary>
    public interface IUpdatePresenter
    {
        IUpdateEngine Engine { get; }

        /// <summary>
        /// Which updates the next search looks for.
        /// </summary>
        OptionsUpdateSearchType UpdateSearchType { set; }

        void CheckForUpdatesPressed();
    }

    /// <summary>
    /// A view of the update window.
    /// </summary>
    public interface IView
    {
    }

    /// <summary>
    /// A view that shows one notification.
    /// </summary>
    public interface IUserNotificationView : IView
    {
    }

    /// <summary>
    /// Called with the notification view whose button was clicked.
    /// </summary>
    public delegate void UserNotificationClick(object sender);
}
