/*
 * Builds the display text for updates and notifications and supplies other UI resources. The
 * public description and title methods pass the private mapping methods to TemplateTextGeneration
 * as method groups. That class chooses a template or expression kind, and these methods return the
 * matching localized format string from Resources; unmapped kinds give an empty string. The class
 * also provides the service name, a shield image for buttons, a font chosen by locale and lookup
 * of resource strings by key.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using PriroRio.Common;
using PriroRio.UpdateView.Dialogs;
using DevExpress.XtraEditors;
using PriroRio.UpdateView.Properties;

namespace PriroRio.UpdateView
{
    public class ResourceUtils : ResourceUtilsBase
    {
        public override String UpdateServiceName
        {
            get { return Resources.UpdateServiceDialogTitle; }
        }

        /// <summary>
        /// The image is added only when the button has none, the OS is Vista or later and the
        /// process is not elevated. A button that already has an image is left alone, so repeated
        /// calls widen it only once.
        /// </summary>
        public static void SetShieldIcon(ref SimpleButton button)
        {
            if (button.Image == null &&  // If the associated button has no image
                OSUtils.IsVistaOrLater() &&  // And the OS is Vista or greater
                !OSUtils.IsElevated()) // And it is not running with elevated privileges
            {
                // Set the image to the Shield Icon
                button.Image = UIUtils.GetShieldIcon();

                // Update the minimum size to accomodate the image
                Size size = button.MinimumSize;
                // Size is a struct, so the copy is changed and written back. For example, a
                // minimum width of 75 with a 16-pixel-wide image becomes 91, and the height is
                // unchanged.
                size.Width += button.Image.Width;
                button.MinimumSize = size;
            }
        }

        #region Template Handling
        /// <summary>
        /// TemplateTextGeneration calls back into GetUpdateDescriptionTemplateStringFormat to get
        /// the template for the update's description type.
        /// </summary>
        public static string GetUpdateDisplayDescription(UpdateBase update, IReport report, IRegistryUtils regUtils)
        {
            return TemplateTextGeneration.GenerateUpdateDescription(update, GetUpdateDescriptionTemplateStringFormat, report, regUtils);
        }
        #endregion

        #region Notification Handling

        /// <summary>
        /// Two callbacks are given: one for the notification template and one for each product
        /// expression inside it.
        /// </summary>
        public static string GetNotificationTitle(Notification notification, IReport report, IRegistryUtils regUtils)
        {
            return TemplateTextGeneration.GenerateNotificationTitle(notification, GetNotificationTemplateStringFormat, GetProductExpressionStringFormat, report, regUtils);
        }

        /// <summary>
        /// Returns the description as stored, with no templating; callers treat an empty result as
        /// having no description.
        /// </summary>
        public static string GetNotificationDescription(Notification notification)
        {
            return notification.Description;
        }

        #endregion

        private static string GetUpdateDescriptionTemplateStringFormat(TemplateTextGeneration.UpdateDescriptionType templateType)
        {
            switch (templateType)
            {
                case TemplateTextGeneration.UpdateDescriptionType.SideBySide:
                    return Resources.UpdateDescriptionTemplate_SideBySide;

                case TemplateTextGeneration.UpdateDescriptionType.Upgrade:
                    return Resources.UpdateDescriptionTemplate_Upgrade;

                case TemplateTextGeneration.UpdateDescriptionType.ServicePack:
                    return Resources.UpdateDescriptionTemplate_ServicePack;

                case TemplateTextGeneration.UpdateDescriptionType.TestStandSP:
                    return Resources.UpdateDescriptionTemplate_TestStandSP;

                // Description types without a resource template fall back to an empty string.
                default:
                    return string.Empty;
            }
        }

        private static string GetNotificationTemplateStringFormat(TemplateTextGeneration.NotificationTextType templateTextType)
        {
            switch (templateTextType)
            {
                // Incompatibility.
                case TemplateTextGeneration.NotificationTextType.Resolvable:
                    return Resources.Incompatibility_Standard_Resolvable;

                case TemplateTextGeneration.NotificationTextType.ResolvableMultipleProducts:
                    return Resources.Incompatibility_Standard_Resolvable_Multiple;

                case TemplateTextGeneration.NotificationTextType.ResolvableAnotherUpdate:
                    return Resources.Incompatibility_Standard_AnotherUpdate;

                case TemplateTextGeneration.NotificationTextType.ResolvableInstalled:
                    return Resources.Incompatibility_Standard_InstalledProduct;

                case TemplateTextGeneration.NotificationTextType.ResolvableReinstallOrUpdate:
                    return Resources.Incompatibility_LVDriver_ReinstallOrUpdate;

                case TemplateTextGeneration.NotificationTextType.ResolvableReinstallOrUpdateMultipleProducts:
                    return Resources.Incompatibility_LVDriver_ReinstallOrUpdate_Multiple;

                case TemplateTextGeneration.NotificationTextType.ResolvableUpdate:
                    return Resources.Incompatibility_LVDriver_Update;

                case TemplateTextGeneration.NotificationTextType.ResolvableUpdateMultipleProducts:
                    return Resources.Incompatibility_LVDriver_Update_Multiple;

                case TemplateTextGeneration.NotificationTextType.ResolvableReinstall:
                    return Resources.Incompatibility_LVDriver_Reinstall;

                case TemplateTextGeneration.NotificationTextType.UnresolvableReinstallOrUpdate:
                    return Resources.Incompatibility_LVDriver_NotSupported;

                case TemplateTextGeneration.NotificationTextType.UpdateIncompatibility:
                    return Resources.Incompatibility_Expr_UpdateList;

                case TemplateTextGeneration.NotificationTextType.UpdateHidden:
                    return Resources.Incompatibility_Expr_HiddenUpdate;

                case TemplateTextGeneration.NotificationTextType.ShowHiddenUpdates:
                    return Resources.Incompatibility_ShowHiddenUpdates;

                case TemplateTextGeneration.NotificationTextType.ShowHiddenUpdatesPath:
                    // Incompatibility_MenuItem is inserted verbatim inside the bold tags, so any
                    // placeholders it holds survive this first Format.
                    string boldedPhrase = string.Format("<b>{0}</b>", Resources.Incompatibility_MenuItem);
                    // The second Format fills those placeholders with the two menu captions.
                    // Replace drops the "&" mnemonic markers so the captions read as plain words,
                    // giving a bolded menu path.
                    return String.Format(boldedPhrase, Resources.Control_editBarSubItem.Replace("&", ""), Resources.Control_showHiddenUpdatesBarCheckItem.Replace("&", ""));

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps each product expression kind to its format string; any other kind yields an empty
        /// string.
        /// </summary>
        private static string GetProductExpressionStringFormat(TemplateTextGeneration.ProductExpressionType expressionType)
        {
            switch (expressionType)
            {
                case TemplateTextGeneration.ProductExpressionType.NameMinThroughMax:
                    return Resources.Incompatibility_Expr_NameMinThroughMax;

                case TemplateTextGeneration.ProductExpressionType.NameMinThroughMaxInverted:
                    return Resources.Incompatibility_Expr_NameMinThroughMaxInverted;

                case TemplateTextGeneration.ProductExpressionType.NameVersion:
                    return Resources.Incompatibility_Expr_NameVer;

                case TemplateTextGeneration.ProductExpressionType.NameVersionAndEarlier:
                    return Resources.Incompatibility_Expr_NameVerAndEarlier;

                case TemplateTextGeneration.ProductExpressionType.NameVersionAndLater:
                    return Resources.Incompatibility_Expr_NameVerAndLater;

                case TemplateTextGeneration.ProductExpressionType.Name:
                    return Resources.Incompatibility_Expr_Name;

                case TemplateTextGeneration.ProductExpressionType.NameAndEarlier:
                    return Resources.Incompatibility_Expr_NameAndEarlier;

                case TemplateTextGeneration.ProductExpressionType.NameAndLater:
                    return Resources.Incompatibility_Expr_NameAndLater;

                case TemplateTextGeneration.ProductExpressionType.Unknown:
                    return Resources.Incompatibility_Expr_Unknown;

                case TemplateTextGeneration.ProductExpressionType.UnknownExpression:
                    return Resources.Incompatibility_Expr_UnknownExpression;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Looks up any resource string by key using the current Resources.Culture;
        /// ResourceManager.GetString returns null for an unknown key.
        /// </summary>
        public static string GetResourceString(string name)
        {
            return Resources.ResourceManager.GetString(name, Resources.Culture);
        }

        public static Font CreateFont(float size = 8.25F, FontStyle style = FontStyle.Regular)
        {
            // When LocaleCode is 0x12 the font is Gulim at 0.75 points larger, otherwise Tahoma.
            // With the defaults this gives Gulim 9.0 or Tahoma 8.25.
            return (UpdateConstants.LocaleCode == 0x12) ? new Font("Gulim", size + 0.75f, style) : new Font("Tahoma", size, style);
        }
    }
}
