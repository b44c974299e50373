using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using PriroRio.Common;
using PriroRio.UpdatePresentation;
using PriroRio.UpdateView.Controls;
using PriroRio.UpdateView.ListOfUpdatesViews.GridControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriroRio.UpdateView.Tests
{
    /// <summary>
    /// The engine a host hands in, with every answer the page asks for settable.
    /// </summary>
    internal class TestEngine : IUpdateEngine, IUpdateOptions, IAccessModeProvider, ISerialNumberManager, IReport, IRegistryUtils
    {
        public Common.AccessMode Access = Common.AccessMode.All;
        public bool Incomplete;
        public bool ReadyForInstall;
        public SerialNumberSSPStatus SspStatus = SerialNumberSSPStatus.Active;

        public IReport Report { get { return this; } }

        public IRegistryUtils RegistryUtils { get { return this; } }

        public IUpdateOptions Options { get { return this; } }

        public IAccessModeProvider AccessMode { get { return this; } }

        public ISerialNumberManager SerialNumberManager { get { return this; } }

        public object Config { get { return null; } }

        public OptionsDownloadMode DownloadMode { get; set; }

        public bool HasIncompleteUpdates() { return this.Incomplete; }

        public bool AreUpdatesReadyForInstall() { return this.ReadyForInstall; }

        public Common.AccessMode GetAccessMode() { return this.Access; }

        public SerialNumberSSPStatus GetSspStatusForUpdate(UpdateBase update) { return this.SspStatus; }
    }

    /// <summary>
    /// The presenter a host hands in: it enforces the rules on every check, as a host does, and
    /// records what the page told it.
    /// </summary>
    internal class TestPresenter : IListOfUpdatesPagePresenter, IUpdatePresenter
    {
        public readonly List<UpdateBase> Changed = new List<UpdateBase>();
        public int Searches;
        public OptionsUpdateSearchType? SearchType;

        public TestPresenter(TestEngine engine) { this.Engine = engine; }

        public IListOfUpdatesPageView View { get; set; }

        public IUpdatePresenter ParentPresenter { get { return this; } }

        public IUpdateEngine Engine { get; private set; }

        public OptionsUpdateSearchType UpdateSearchType { set { this.SearchType = value; } }

        public void UpdateChecked(List<UpdateBase> updates)
        {
            this.Changed.AddRange(updates);
            this.View.EnforceRequiredUpdates(updates);
            this.View.DisableIncludedUpdates();
            this.View.DisableDuplicateUpdates();
        }

        public void UpdateTotalSizeOfSelectedUpdates() { }

        public void CheckForUpdatesPressed() { this.Searches++; }
    }

    /// <summary>
    /// A list-of-updates page docked on a shown form, with its presenter and engine.
    /// </summary>
    internal sealed class PageHost : IDisposable
    {
        public readonly Form Form = new Form { Text = "Updates", Width = 900, Height = 600 };
        public readonly UsXtraGridPage Page = new UsXtraGridPage { Dock = DockStyle.Fill };
        public readonly TestEngine Engine = new TestEngine();
        public readonly TestPresenter Presenter;

        public PageHost()
        {
            this.Presenter = new TestPresenter(this.Engine);
            this.Form.Controls.Add(this.Page);
            this.Page.Presenter = this.Presenter;
            this.Form.Show();
            Application.DoEvents();
        }

        public GridView View
        {
            get { return (GridView)this.Find<DevExpress.XtraGrid.GridControl>("gridControl").MainView; }
        }

        /// <summary>
        /// Fills the page with updates, unchecked and entitled, as a search result.
        /// </summary>
        public void Fill(params UpdateBase[] updates)
        {
            this.Page.StartUpdate();
            foreach (UpdateBase update in updates)
            {
                this.Page.AddUpdate(update, false, true, true);
            }

            this.Page.EndUpdate();
            Application.DoEvents();
        }

        /// <summary>
        /// The page's control of that name, leaving out the notification rows' own controls.
        /// </summary>
        public T Find<T>(string name) where T : Control
        {
            return (T)this.Form.Controls.Find(name, true).Single(c => !Ui.Ancestors(c).Any(a => a is UsXtraNotificationControl));
        }

        public int Handle(UpdateBase update)
        {
            return Enumerable.Range(0, this.View.DataRowCount).Single(h => this.Row(h).UpdateBase == update);
        }

        public DisplayUpdate Row(int handle)
        {
            return (DisplayUpdate)this.View.GetRow(handle);
        }

        public DisplayUpdate Row(UpdateBase update)
        {
            return this.Row(this.Handle(update));
        }

        public void Focus(UpdateBase update)
        {
            this.View.FocusedRowHandle = this.Handle(update);
            Application.DoEvents();
        }

        /// <summary>
        /// The row handle of the severity group that holds the data row.
        /// </summary>
        public int SeverityGroup(int handle)
        {
            return this.View.GetParentRowHandle(this.View.GetParentRowHandle(handle));
        }

        /// <summary>
        /// Presses a key on the grid, as the user does.
        /// </summary>
        public void Press(Keys key)
        {
            Ui.Invoke(this.View.GridControl, "OnKeyDown", new KeyEventArgs(key));
            Application.DoEvents();
        }

        /// <summary>
        /// Presses the mouse on the update's check cell, as the user does.
        /// </summary>
        public void ClickCheck(UpdateBase update)
        {
            Control grid = this.View.GridControl;
            int handle = this.Handle(update);
            for (int y = 0; y < grid.Height; y += 2)
            {
                for (int x = 0; x < grid.Width; x += 4)
                {
                    var hit = this.View.CalcHitInfo(new System.Drawing.Point(x, y));
                    if (hit.InRowCell && hit.RowHandle == handle && hit.Column.FieldName == "Checked")
                    {
                        Ui.Invoke(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                        Application.DoEvents();
                        return;
                    }
                }
            }

            throw new InvalidOperationException("No check cell shown for " + update.Id);
        }

        public void Dispose()
        {
            this.Form.Dispose();
            Ui.StopAnswering();
        }
    }

    /// <summary>
    /// Helpers that act as the user on the user interface thread.
    /// </summary>
    internal static class Ui
    {
        private static readonly List<Timer> answers = new List<Timer>();

        /// <summary>
        /// Answers the next form of type T that opens, from a timer that runs in its modal loop.
        /// </summary>
        public static Timer Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            answers.Add(timer);
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form != null)
                {
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The resource text of that name.
        /// </summary>
        public static string Text(string name)
        {
            return ResourceUtils.GetResourceString(name);
        }

        /// <summary>
        /// Stops the answers that no dialog has taken.
        /// </summary>
        public static void StopAnswering()
        {
            answers.ForEach(timer => timer.Dispose());
            answers.Clear();
        }

        public static IEnumerable<Control> Ancestors(Control control)
        {
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                yield return parent;
            }
        }

        /// <summary>
        /// Clicks the visible button with the text given.
        /// </summary>
        public static void Click(Control root, string text)
        {
            All<Button>(root).Single(b => b.Visible && b.Text == text).PerformClick();
        }

        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            return root.Controls.Cast<Control>().SelectMany(c => All<T>(c).Concat(c is T ? new[] { (T)c } : new T[0]));
        }

        /// <summary>
        /// The innermost visible control under a point of the root's client area, as a click finds it.
        /// </summary>
        public static Control ControlAt(Control root, int x, int y)
        {
            System.Drawing.Point point = new System.Drawing.Point(x, y);
            Control child;
            while ((child = root.GetChildAtPoint(point)) != null)
            {
                point.Offset(-child.Left, -child.Top);
                root = child;
            }

            return root;
        }

        /// <summary>
        /// Presses Enter on a form, as the user does: the form's dialog keys take it.
        /// </summary>
        public static void PressEnter(Form form)
        {
            Message key = Message.Create(form.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            form.PreProcessMessage(ref key);
        }

        /// <summary>
        /// Calls a protected event method of a control, such as OnClick.
        /// </summary>
        public static void Invoke(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Puts a stand-in xdg-open first on the PATH that writes the address it is given to the
        /// file returned, so that opening a link can be seen.
        /// </summary>
        public static string CaptureOpenedUrls()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xdg-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string opened = System.IO.Path.Combine(folder, "opened.txt");
            string script = System.IO.Path.Combine(folder, "xdg-open");
            System.IO.File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }

        /// <summary>
        /// Waits for the stand-in xdg-open to write the address it was given.
        /// </summary>
        public static string OpenedUrl(string opened)
        {
            for (int i = 0; i < 100 && !System.IO.File.Exists(opened); i++)
            {
                System.Threading.Thread.Sleep(50);
            }

            System.Threading.Thread.Sleep(50);
            return System.IO.File.ReadAllText(opened).Trim();
        }

        public static UpdateBase Update(string id, UpdateSeverity severity = UpdateSeverity.Critical,
            UpdateSoftwareType type = UpdateSoftwareType.Application, long size = 1000)
        {
            return new UpdateBase { Id = id, DisplayName = "Update " + id, Severity = severity, SoftwareType = type, Size = size, Url = "https://example.com/" + id };
        }
    }
}
