using System;
using System.Linq;

namespace PriroRio.Common
{
    /// <summary>
    /// Words update descriptions and notification titles by filling text templates that the
    /// caller supplies.
    /// </summary>
    public static class TemplateTextGeneration
    {
        /// <summary>
        /// The description templates; each takes {0} product name, {1} the update's version and
        /// {2} the installed version.
        /// </summary>
        public enum UpdateDescriptionType
        {
            SideBySide,
            Upgrade,
            ServicePack,
            TestStandSP
        }

        /// <summary>
        /// The notification title templates; each takes {0} the list of product expressions,
        /// except ShowHiddenUpdates ({0} the menu path) and ShowHiddenUpdatesPath (the path).
        /// </summary>
        public enum NotificationTextType
        {
            Resolvable,
            ResolvableMultipleProducts,
            ResolvableAnotherUpdate,
            ResolvableInstalled,
            ResolvableReinstallOrUpdate,
            ResolvableReinstallOrUpdateMultipleProducts,
            ResolvableUpdate,
            ResolvableUpdateMultipleProducts,
            ResolvableReinstall,
            UnresolvableReinstallOrUpdate,
            UpdateIncompatibility,
            UpdateHidden,
            ShowHiddenUpdates,
            ShowHiddenUpdatesPath
        }

        /// <summary>
        /// The product expression templates; each takes {0} name, {1} lowest and {2} highest
        /// version, except UnknownExpression ({0} the versions, worded as for a named product).
        /// </summary>
        public enum ProductExpressionType
        {
            NameMinThroughMax,
            NameMinThroughMaxInverted,
            NameVersion,
            NameVersionAndEarlier,
            NameVersionAndLater,
            Name,
            NameAndEarlier,
            NameAndLater,
            Unknown,
            UnknownExpression
        }

        /// <summary>
        /// Fills the update's description template with its product and versions, or gives its
        /// plain description when it names no template.
        /// </summary>
        public static string GenerateUpdateDescription(UpdateBase update, Func<UpdateDescriptionType, string> getTemplate,
            IReport report, IRegistryUtils regUtils)
        {
            if (!update.DescriptionType.HasValue)
            {
                return update.Description ?? string.Empty;
            }

            return string.Format(getTemplate(update.DescriptionType.Value), update.ProductName, update.Version, update.InstalledVersion);
        }

        /// <summary>
        /// Fills the notification's text template with its products, each worded by the expression
        /// that fits what is known of it; a hidden update also tells where to show hidden updates.
        /// A notification without a template keeps its own title.
        /// </summary>
        public static string GenerateNotificationTitle(Notification notification, Func<NotificationTextType, string> getTextTemplate,
            Func<ProductExpressionType, string> getExpressionTemplate, IReport report, IRegistryUtils regUtils)
        {
            if (!notification.TextType.HasValue)
            {
                return notification.Title;
            }

            string products = string.Join(", ", notification.Products.Select(product => GenerateProductExpression(product, getExpressionTemplate)));
            string title = string.Format(getTextTemplate(notification.TextType.Value), products);
            if (notification.TextType.Value == NotificationTextType.UpdateHidden)
            {
                title += " " + string.Format(getTextTemplate(NotificationTextType.ShowHiddenUpdates),
                    getTextTemplate(NotificationTextType.ShowHiddenUpdatesPath));
            }

            return title;
        }

        /// <summary>
        /// Words a product by what is known of it; an unnamed product with a known version gets its
        /// versions, worded as for a named product, in the unknown product's expression.
        /// </summary>
        private static string GenerateProductExpression(ProductVersionRange product, Func<ProductExpressionType, string> getExpressionTemplate)
        {
            ProductExpressionType type = GetProductExpressionType(product);
            string expression = string.Format(getExpressionTemplate(type), product.Name, product.LowestVersion, product.HighestVersion);
            return string.IsNullOrEmpty(product.Name) && type != ProductExpressionType.Unknown
                ? string.Format(getExpressionTemplate(ProductExpressionType.UnknownExpression), expression.Trim())
                : expression;
        }

        /// <summary>
        /// Chooses the expression from which of the name, lowest and highest version are known.
        /// </summary>
        private static ProductExpressionType GetProductExpressionType(ProductVersionRange product)
        {
            bool lowest = !string.IsNullOrEmpty(product.LowestVersion);
            bool highest = !string.IsNullOrEmpty(product.HighestVersion);
            if (string.IsNullOrEmpty(product.Name) && !lowest && !highest)
            {
                return ProductExpressionType.Unknown;
            }

            if (lowest && highest)
            {
                int order = CompareVersions(product.LowestVersion, product.HighestVersion);
                return order == 0 ? ProductExpressionType.NameVersion
                    : order < 0 ? ProductExpressionType.NameMinThroughMax : ProductExpressionType.NameMinThroughMaxInverted;
            }

            return lowest ? ProductExpressionType.NameVersionAndLater
                : highest ? ProductExpressionType.NameVersionAndEarlier : ProductExpressionType.Name;
        }

        private static int CompareVersions(string first, string second)
        {
            Version firstVersion;
            Version secondVersion;
            if (Version.TryParse(first, out firstVersion) && Version.TryParse(second, out secondVersion))
            {
                return firstVersion.CompareTo(secondVersion);
            }

            return string.CompareOrdinal(first, second);
        }
    }
}
