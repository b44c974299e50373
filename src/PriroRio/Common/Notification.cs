using System.Collections.Generic;

namespace PriroRio.Common
{
    /// <summary>
    /// A message attached to an update: a warning, a link, or an incompatibility with installed
    /// products.
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// Creates a notification of a type; the engine's configuration is not kept.
        /// </summary>
        public Notification(object config, UpdateNotificationType notificationType)
        {
            this.NotificationType = notificationType;
            this.Description = string.Empty;
            this.Products = new List<ProductVersionRange>();
        }

        public UpdateNotificationType NotificationType { get; private set; }

        public NotificationSeverity Severity { get; set; }

        /// <summary>
        /// The title shown when the notification names no text template.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The longer text behind the Details button; empty hides the button.
        /// </summary>
        public string Description { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// The template that words an incompatibility; null keeps <see cref="Title"/>.
        /// </summary>
        public TemplateTextGeneration.NotificationTextType? TextType { get; set; }

        /// <summary>
        /// The products an incompatibility names.
        /// </summary>
        public List<ProductVersionRange> Products { get; private set; }
    }

    /// <summary>
    /// A product and the range of its versions; any part may be unknown (null or empty).
    /// </summary>
    public class ProductVersionRange
    {
        public string Name { get; set; }

        public string LowestVersion { get; set; }

        public string HighestVersion { get; set; }
    }
}
