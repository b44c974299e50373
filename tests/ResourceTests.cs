/*
 * Checks the resource layer of the update page: a new grid page shows resource texts on its
 * labels, and ResourceUtils builds update descriptions and notification titles and texts from
 * resource templates or falls back to the object's own text. It also checks the default font, the
 * shield icon and the severity section icons. Expected strings are built from the same templates
 * through Ui.Text, so the tests follow the resource values rather than fixed wording.
 */
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using PriroRio.Common;
using PriroRio.UpdateView.ListOfUpdatesViews.GridControl;
using Xunit;
using static PriroRio.UpdateView.Tests.Ui;

namespace PriroRio.UpdateView.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void LocalizeSetsEachControlOfThePageToItsResourceAndKeepsTheRest()
        {
            using (UsXtraGridPage page = new UsXtraGridPage())
            {
                Assert.Equal(Text("Control_noUpdateSelectedLabelControl"), page.Controls.Find("noUpdateSelectedLabelControl", true).Single().Text);
                Assert.Equal(Text("Control_alreadyIncludedLabelControl"), page.Controls.Find("alreadyIncludedLabelControl", true).Single().Text);
                // A control with no matching resource keeps the text it already had, here its own
                // name.
                Assert.Equal("gridLayoutControl", page.Controls.Find("gridLayoutControl", true).Single().Text);
            }
        }

        [Fact]
        public void ResourcesGiveDescriptionsTitlesFontsAndIcons()
        {
            UpdateBase update = Ui.Update("editor");
            // With a description type set, the description comes from the matching template,
            // filled with product name, new version and installed version in that order.
            update.DescriptionType = TemplateTextGeneration.UpdateDescriptionType.Upgrade;
            update.ProductName = "Editor";
            update.Version = "7.0";
            update.InstalledVersion = "6.5";
            Assert.Equal(string.Format(Text("UpdateDescriptionTemplate_Upgrade"), "Editor", "7.0", "6.5"),
                ResourceUtils.GetUpdateDisplayDescription(update, null, null));
            // With the type cleared, the update's own Description comes back unchanged.
            update.DescriptionType = null;
            update.Description = "Fixes.";
            Assert.Equal("Fixes.", ResourceUtils.GetUpdateDisplayDescription(update, null, null));

            // A notification with its own title and description gets them back as given, with null
            // passed for both extra arguments.
            Notification notification = new Notification(null, UpdateNotificationType.Incompatible) { Title = "Own title", Description = "Details" };
            Assert.Equal("Own title", ResourceUtils.GetNotificationTitle(notification, null, null));
            Assert.Equal("Details", ResourceUtils.GetNotificationDescription(notification));
            // An unknown resource name gives null rather than an exception or empty text.
            Assert.Null(ResourceUtils.GetResourceString("NoSuchResource"));

            Font font = ResourceUtils.CreateFont();
            // Size is formatted with the invariant culture, so the expected 8.25 does not depend
            // on the machine's decimal separator.
            Assert.Equal(new[] { "Tahoma", "8.25", "Regular" }, new[] { font.OriginalFontName, font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture), font.Style.ToString() });
            SimpleButton button = new SimpleButton();
            ResourceUtils.SetShieldIcon(ref button);
            Assert.Null(button.Image);

            // An Urgent update is expected to get a section icon and a Critical one none.
            Assert.NotNull(UpdateSeverityResources.GetSectionIconForUpdate(Ui.Update("u", UpdateSeverity.Urgent)));
            Assert.Null(UpdateSeverityResources.GetSectionIconForUpdate(Ui.Update("c", UpdateSeverity.Critical)));
        }

        [Fact]
        public void NotificationTitleWordsEachProductByWhatIsKnownOfIt()
        {
            Notification notification = new Notification(null, UpdateNotificationType.Incompatible) { Title = "unused" };
            // With the resolvable multiple-products text type, the given Title is ignored and the
            // title is built from the products.
            notification.TextType = TemplateTextGeneration.NotificationTextType.ResolvableMultipleProducts;
            // Each row holds name, lowest version, highest version and the expression template
            // expected for that mix: a range, an inverted range, equal versions, a missing lowest,
            // an empty highest, no versions, and an empty name.
            string[][] products =
            {
                new[] { "Viewer", "9.0", "10.0", "Incompatibility_Expr_NameMinThroughMax" },
                new[] { "Viewer", "10.0", "9.0", "Incompatibility_Expr_NameMinThroughMaxInverted" },
                new[] { "Viewer", "2.0", "2.0", "Incompatibility_Expr_NameVer" },
                new[] { "Viewer", null, "3.0", "Incompatibility_Expr_NameVerAndEarlier" },
                new[] { "Viewer", "4.0", "", "Incompatibility_Expr_NameVerAndLater" },
                new[] { "Viewer", null, null, "Incompatibility_Expr_Name" },
                new[] { "", null, null, "Incompatibility_Expr_Unknown" },
            };
            foreach (string[] product in products)
            {
                notification.Products.Add(new ProductVersionRange { Name = product[0], LowestVersion = product[1], HighestVersion = product[2] });
            }

            // Each template is filled with name, lowest and highest. The expressions are joined
            // with a comma and a space, and the list goes into the multiple-products template.
            string expressions = string.Join(", ", products.Select(p => string.Format(Text(p[3]), p[0], p[1], p[2])));
            Assert.Equal(string.Format(Text("Incompatibility_Standard_Resolvable_Multiple"), expressions),
                ResourceUtils.GetNotificationTitle(notification, null, null));

            notification.TextType = TemplateTextGeneration.NotificationTextType.UpdateHidden;
            // Leaves only the first product, Viewer 9.0 through 10.0.
            notification.Products.RemoveRange(1, products.Length - 1);
            // The menu path is built from the two menu item texts with their ampersands removed,
            // wrapped in bold tags.
            string path = string.Format("<b>" + Text("Incompatibility_MenuItem") + "</b>",
                Text("Control_editBarSubItem").Replace("&", ""), Text("Control_showHiddenUpdatesBarCheckItem").Replace("&", ""));
            Assert.Equal(string.Format(Text("Incompatibility_Expr_HiddenUpdate"), string.Format(Text(products[0][3]), "Viewer", "9.0", "10.0"))
                + " " + string.Format(Text("Incompatibility_ShowHiddenUpdates"), path), ResourceUtils.GetNotificationTitle(notification, null, null));

            notification.TextType = TemplateTextGeneration.NotificationTextType.UpdateIncompatibility;
            notification.Products.Clear();
            // Products with a null or empty name are worded as an unknown product, and the
            // expected list is literal English text rather than resource text.
            notification.Products.Add(new ProductVersionRange { LowestVersion = "1.0", HighestVersion = "2.0" });
            notification.Products.Add(new ProductVersionRange { Name = "", LowestVersion = "1.0" });
            notification.Products.Add(new ProductVersionRange { HighestVersion = "2.0" });
            Assert.Equal(string.Format(Text("Incompatibility_Expr_UpdateList"), "an unknown product, version 1.0 through 2.0, "
                + "an unknown product, version 1.0 and later, an unknown product, version 2.0 and earlier"), ResourceUtils.GetNotificationTitle(notification, null, null));
        }
    }
}
