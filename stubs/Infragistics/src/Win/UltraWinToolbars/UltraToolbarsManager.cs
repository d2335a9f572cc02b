// Stand-in for the Infragistics control library, built on WinForms: the toolbars manager of a form or control. It holds
// the root tools, the toolbars and the ribbon, and shows them as WinForms tool strips in its dock areas: the ribbon as a
// row of tab buttons over a strip with the selected tab's groups, each toolbar as a ToolStrip. A click on a tool raises
// ToolClick with the tool (a state button is toggled first); value tools raise ToolValueChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private static readonly List<WeakReference> managers = new List<WeakReference>();

        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<Binding> bindings = new List<Binding>();
        private readonly HashSet<ToolStripItem> hostedItems = new HashSet<ToolStripItem>();
        private readonly Dictionary<UltraToolbar, ToolStrip> toolbarStrips = new Dictionary<UltraToolbar, ToolStrip>();
        private Control dockWithinContainer;
        private bool initializing, rebuildPending, waitingForHandle, visible = true;
        private Appearance appearance, dockAreaAppearance;

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this, () => this, true);
            Toolbars = new ToolbarsCollection(this);
            Ribbon = new Ribbon(this);
            lock (managers)
                managers.Add(new WeakReference(this));
            ShortcutFilter.Install();
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        public event ToolEventHandler ToolValueChanged;

        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;

        public event AfterToolExitEditModeEventHandler AfterToolExitEditMode;

        public event ToolbarModifiedEventHandler ToolbarModified;

        public event PropertyChangedEventHandler PropertyChanged;

        public event UIElementEventHandler MouseEnterElement;

        public event UIElementEventHandler MouseLeaveElement;

        /// <summary>The root tools: one per key, whose instances the toolbars, groups and menus show.</summary>
        public ToolsCollection Tools { get; }

        public ToolbarsCollection Toolbars { get; }

        public Ribbon Ribbon { get; }

        /// <summary>The form or control whose edges the toolbars are docked to.</summary>
        public Control DockWithinContainer
        {
            get { return dockWithinContainer; }
            set
            {
                dockWithinContainer = value;
                Invalidate();
            }
        }

        public Type DockWithinContainerBaseType { get; set; }

        public ImageList ImageListSmall { get; set; }

        public ImageList ImageListLarge { get; set; }

        /// <summary>
        /// ImageSizeSmall and ImageSizeLarge are only stored here. Images are sized by the WinForms
        /// strips; a ribbon group row takes the large image list's size. In Infragistics, these
        /// sizes set how large tool images are drawn.
        /// </summary>
        public Size ImageSizeSmall { get; set; }

        public Size ImageSizeLarge { get; set; }

        public Color ImageTransparentColor { get; set; }

        /// <summary>
        /// Style is only stored, and nothing in this stub reads it. The strips take the default
        /// WinForms ToolStrip look plus the appearance colours. In Infragistics, the style chooses
        /// how the toolbars and ribbon are drawn.
        /// </summary>
        public ToolbarStyle Style { get; set; }

        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();

        public MenuSettings MenuSettings { get; } = new MenuSettings();

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; Invalidate(); }
        }

        public Appearance DockAreaAppearance
        {
            get { return dockAreaAppearance ?? (dockAreaAppearance = new Appearance()); }
            set { dockAreaAppearance = value; Invalidate(); }
        }

        /// <summary>Shows or hides all the toolbars and the ribbon.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Invalidate();
            }
        }

        /// <summary>
        /// ShowFullMenusDelay and AlwaysShowMenusExpanded are only stored, and every menu built
        /// here always lists all its tools. In Infragistics, menus can hide rarely used tools and
        /// show them in full after this delay unless they are set to always show expanded.
        /// </summary>
        public int ShowFullMenusDelay { get; set; }

        public int DesignerFlags { get; set; }

        public bool IsGlassSupported { get; set; }

        public bool AutoGenerateKeyTips { get; set; }

        public bool Office2007UICompatibility { get; set; }

        /// <summary>
        /// MdiMergeable is only stored. A child form's manager shows its own toolbars in its own
        /// dock areas, and ActiveMdiChildManager merely finds that manager. In Infragistics, a
        /// mergeable child manager's toolbars and tools are merged into the MDI parent's manager.
        /// </summary>
        public bool MdiMergeable { get; set; } = true;

        /// <summary>
        /// LockToolbars is only stored, and nothing here reads it. In Infragistics, it keeps the
        /// user from moving or undocking the toolbars.
        /// </summary>
        public bool LockToolbars { get; set; }

        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

        public bool ShowQuickCustomizeButton { get; set; }

        /// <summary>
        /// RuntimeCustomizationOptions is only stored. The only customizing offered here is the
        /// toolbar list shown on a right click. In Infragistics, these options govern what the user
        /// may customize at run time.
        /// </summary>
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

        /// <summary>
        /// UseOsThemes and UseFlatMode below are only stored and affect nothing here. In
        /// Infragistics, both change how the toolbars are drawn.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        /// <summary>The manager docked within the active MDI child of this manager's form, if there is one.</summary>
        public UltraToolbarsManager ActiveMdiChildManager
        {
            get
            {
                Form form = dockWithinContainer as Form;
                Form child = form != null && form.IsMdiContainer ? form.ActiveMdiChild : null;
                if (child == null)
                    return null;
                lock (managers)
                {
                    foreach (WeakReference reference in managers)
                    {
                        UltraToolbarsManager manager = reference.Target as UltraToolbarsManager;
                        if (manager != null && manager != this && manager.dockWithinContainer == child)
                            return manager;
                    }
                }
                return null;
            }
        }

        public void ResetDockWithinContainer() { DockWithinContainer = null; }

        public void ResetAppearance() { Appearance = null; }

        public void ResetDockAreaAppearance() { DockAreaAppearance = null; }

        /// <summary>Shows the popup menu tool of the key as a context menu at the mouse position.</summary>
        public void ShowPopup(string key)
        {
            PopupMenuTool tool = Tools[key] as PopupMenuTool;
            if (tool != null)
                tool.ShowPopup();
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            Invalidate();
        }

        /// <summary>Writes the layout the user can change: the toolbars' place and visibility, the selected ribbon tab
        /// and the tools of the quick access toolbar.</summary>
        public void SaveAsXml(Stream stream, bool saveUserCustomizations)
        {
            // Only the placement and visibility of each toolbar, the selected ribbon tab and, when
            // saveUserCustomizations is true, the quick access tools are written, under element
            // names of this stub's own. Infragistics saves the manager's whole configuration,
            // tools included.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("ToolbarsLayout");
                foreach (UltraToolbar toolbar in Toolbars)
                {
                    writer.WriteStartElement("Toolbar");
                    writer.WriteAttributeString("Key", toolbar.Key);
                    writer.WriteAttributeString("Visible", toolbar.Visible.ToString());
                    writer.WriteAttributeString("DockedPosition", toolbar.DockedPosition.ToString());
                    writer.WriteAttributeString("DockedRow", toolbar.DockedRow.ToString());
                    writer.WriteAttributeString("DockedColumn", toolbar.DockedColumn.ToString());
                    writer.WriteEndElement();
                }
                if (Ribbon.SelectedTab != null)
                    writer.WriteElementString("SelectedTab", Ribbon.SelectedTab.Key);
                if (saveUserCustomizations)
                    foreach (ToolBase tool in Ribbon.QuickAccessToolbar.Tools)
                        writer.WriteElementString("QuickAccessTool", tool.Key);
                writer.WriteEndElement();
            }
        }

        /// <summary>Reads a layout written by SaveAsXml.</summary>
        public void LoadFromXml(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            // Only the elements that SaveAsXml above writes are read. A toolbar whose key is not
            // in Toolbars is skipped. A missing or malformed attribute makes Parse throw, so a
            // partly applied layout can remain.
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Toolbar"))
            {
                UltraToolbar toolbar = Toolbars[element.GetAttribute("Key")];
                if (toolbar == null)
                    continue;
                toolbar.Visible = bool.Parse(element.GetAttribute("Visible"));
                toolbar.DockedPosition = (DockedPosition)Enum.Parse(typeof(DockedPosition), element.GetAttribute("DockedPosition"));
                toolbar.DockedRow = int.Parse(element.GetAttribute("DockedRow"));
                toolbar.DockedColumn = int.Parse(element.GetAttribute("DockedColumn"));
            }
            XmlNode selected = document.DocumentElement.SelectSingleNode("SelectedTab");
            if (selected != null && Ribbon.Tabs.Exists(selected.InnerText))
                Ribbon.SelectedTab = Ribbon.Tabs[selected.InnerText];
            XmlNodeList quickAccessTools = document.DocumentElement.SelectNodes("QuickAccessTool");
            // The quick access toolbar is replaced only when the layout lists at least one tool.
            // Keys that no longer name a root tool are dropped, so the toolbar can end up emptier
            // than it was saved.
            if (quickAccessTools.Count > 0)
            {
                Ribbon.QuickAccessToolbar.Tools.Clear();
                foreach (XmlNode node in quickAccessTools)
                    if (Tools.Exists(node.InnerText))
                        Ribbon.QuickAccessToolbar.Tools.AddTool(node.InnerText);
            }
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (managers)
                    managers.RemoveAll(r => r.Target == null || r.Target == this);
                foreach (UltraToolbarsDockArea area in dockAreas.ToArray())
                    ClearArea(area);
            }
            base.Dispose(disposing);
        }

        internal void RegisterDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area))
                dockAreas.Add(area);
            Invalidate();
        }

        internal void UnregisterDockArea(UltraToolbarsDockArea area) { dockAreas.Remove(area); }

        /// <summary>Asks for the tool strips to be built again once the current event is handled.</summary>
        internal void Invalidate()
        {
            // In this stub, every change is shown by rebuilding all strips from scratch. The
            // rebuild is queued once per burst of changes through BeginInvoke on a control with a
            // window, or it waits for the container's handle. Between BeginInit and EndInit,
            // nothing is queued; EndInit queues it.
            if (initializing || dockWithinContainer == null || dockWithinContainer.IsDisposed)
                return;
            // The areas may have been moved out of the container (a tab control shows its shared page's controls on
            // the selected tab), so a strip is built on whichever of them has a window.
            Control host = dockWithinContainer.IsHandleCreated ? dockWithinContainer : dockAreas.Find(a => a.IsHandleCreated);
            if (host == null)
            {
                if (!waitingForHandle)
                {
                    waitingForHandle = true;
                    dockWithinContainer.HandleCreated += OnContainerHandleCreated;
                }
                return;
            }
            if (rebuildPending)
                return;
            rebuildPending = true;
            host.BeginInvoke(new MethodInvoker(Rebuild));
        }

        /// <summary>Shows a change of a tool's shared state on every item that shows the tool.</summary>
        internal void RefreshTool(ToolBase root)
        {
            foreach (Binding binding in bindings.ToArray())
                if (binding.Root == root && !binding.Item.IsDisposed)
                    binding.Refresh();
        }

        /// <summary>The item shown for the tool instance, or null.</summary>
        internal ToolStripItem GetItem(ToolBase tool)
        {
            foreach (Binding binding in bindings)
                if (binding.Tool == tool && !binding.Item.IsDisposed)
                    return binding.Item;
            return null;
        }

        /// <summary>The strip shown for the toolbar, built now if it is due; null when the toolbar is not shown.</summary>
        internal ToolStrip GetStrip(UltraToolbar toolbar)
        {
            ToolStrip strip;
            if (!toolbarStrips.TryGetValue(toolbar, out strip) || strip.IsDisposed)
            {
                Rebuild();
                toolbarStrips.TryGetValue(toolbar, out strip);
            }
            return strip;
        }

        /// <summary>Records that the item shows the tool, brings it up to date and reports mouse moves over it.</summary>
        internal void Bind(ToolBase tool, ToolStripItem item, Action refresh, object context)
        {
            bindings.Add(new Binding { Tool = tool, Root = tool.Root, Item = item, Refresh = refresh });
            refresh();
            if (item is ToolStripControlHost && (tool is ControlContainerTool || tool is PopupControlContainerTool))
                hostedItems.Add(item);
            item.MouseEnter += delegate { MouseEnterElement?.Invoke(this, new UIElementEventArgs(new ToolUIElement(item, context))); };
            item.MouseLeave += delegate { MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new ToolUIElement(item, context))); };
            ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
            if (dropDownItem != null && (tool is PopupMenuTool || tool is PopupControlContainerTool))
            {
                dropDownItem.DropDownOpening += delegate { tool.Root.OnBeforeToolActivate(); };
                dropDownItem.DropDownClosed += delegate { tool.Root.OnAfterToolDeactivate(); };
            }
        }

        /// <summary>Adds the items of the tools to the collection, with a separator before each tool that starts a group.</summary>
        internal void BuildItems(ToolsCollection tools, ToolStripItemCollection target, bool inMenu, bool large)
        {
            foreach (ToolBase tool in tools)
            {
                if (tool.InstanceProps.IsFirstInGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                foreach (ToolStripItem item in tool.CreateItems(this, inMenu, large))
                    target.Add(item);
            }
        }

        internal void OnToolClick(ToolBase tool, ListToolItem listToolItem)
        {
            StateButtonTool stateButton = tool as StateButtonTool;
            if (stateButton != null && listToolItem == null)
                stateButton.Checked = !stateButton.Checked;
            ToolClickEventArgs e = new ToolClickEventArgs(tool, listToolItem);
            tool.OnToolClick(e);
            ToolClick?.Invoke(this, e);
        }

        internal void OnToolValueChanged(ToolBase tool) { ToolValueChanged?.Invoke(this, new ToolEventArgs(tool)); }

        internal void OnAfterToolExitEditMode(ToolBase tool) { AfterToolExitEditMode?.Invoke(this, new AfterToolExitEditModeEventArgs(tool)); }

        internal bool OnBeforeToolDropdown(ToolBase tool)
        {
            BeforeToolDropdownEventArgs e = new BeforeToolDropdownEventArgs(tool);
            BeforeToolDropdown?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnPropertyChanged(Infragistics.Shared.PropChangeInfo changeInfo)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(changeInfo));
        }

        internal void OnToolbarModified(ToolbarModifiedEventArgs e) { ToolbarModified?.Invoke(this, e); }

        /// <summary>The tool's image: the large one where asked and set, else the small one.</summary>
        internal Image GetToolImage(ToolBase tool, bool large)
        {
            SharedProps props = tool.SharedProps;
            Image image = null;
            if (large && props.AppearancesLarge.HasAppearance)
                image = props.AppearancesLarge.Appearance.GetImage(ImageListLarge ?? ImageListSmall);
            if (image == null && props.AppearancesSmall.HasAppearance)
                image = props.AppearancesSmall.Appearance.GetImage(large && ImageListLarge != null ? ImageListLarge : ImageListSmall ?? ImageListLarge);
            return image;
        }

        /// <summary>The control of the container with the name, searched through all its children.</summary>
        internal Control FindControl(string name)
        {
            if (string.IsNullOrEmpty(name) || dockWithinContainer == null)
                return null;
            Control[] found = dockWithinContainer.Controls.Find(name, true);
            Form form = dockWithinContainer.FindForm() ?? dockAreas.ConvertAll(a => a.FindForm()).Find(f => f != null);
            if (found.Length == 0 && form != null)
                found = form.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>Runs the first enabled, visible root tool whose shortcut is the key; true when one ran.</summary>
        internal bool ProcessShortcut(Keys keys)
        {
            foreach (ToolBase tool in Tools)
            {
                if (tool.SharedProps.Shortcut == Shortcut.None || (Keys)tool.SharedProps.Shortcut != keys)
                    continue;
                if (!tool.SharedProps.Enabled || !tool.SharedProps.Visible)
                    return false;
                OnToolClick(tool, null);
                return true;
            }
            return false;
        }

        internal static bool ProcessShortcut(Form form, Keys keys)
        {
            List<UltraToolbarsManager> candidates = new List<UltraToolbarsManager>();
            lock (managers)
            {
                foreach (WeakReference reference in managers)
                {
                    UltraToolbarsManager manager = reference.Target as UltraToolbarsManager;
                    if (manager != null && manager.dockWithinContainer != null && !manager.dockWithinContainer.IsDisposed
                        && manager.dockWithinContainer.FindForm() == form)
                        candidates.Add(manager);
                }
            }
            foreach (UltraToolbarsManager manager in candidates)
                if (manager.ProcessShortcut(keys))
                    return true;
            return false;
        }

        private void OnContainerHandleCreated(object sender, EventArgs e)
        {
            ((Control)sender).HandleCreated -= OnContainerHandleCreated;
            waitingForHandle = false;
            Rebuild();
        }

        /// <summary>Builds the tool strips of the ribbon and the toolbars and puts them into the dock areas.</summary>
        private void Rebuild()
        {
            rebuildPending = false;
            if (dockWithinContainer == null || dockWithinContainer.IsDisposed || initializing)
                return;
            Dictionary<DockedPosition, List<ToolStrip>> strips = new Dictionary<DockedPosition, List<ToolStrip>>();
            foreach (DockedPosition position in Enum.GetValues(typeof(DockedPosition)))
                strips[position] = new List<ToolStrip>();
            foreach (UltraToolbarsDockArea area in dockAreas.ToArray())
                ClearArea(area);
            bindings.Clear();
            hostedItems.Clear();
            toolbarStrips.Clear();
            // A control that a popup container tool drops down shows only in its drop-down, not on the form.
            foreach (ToolBase tool in Tools)
            {
                Control popupControl = tool is PopupControlContainerTool ? ((PopupControlContainerTool)tool).Control : null;
                if (popupControl != null && !(popupControl.Parent is ToolStripDropDown))
                    popupControl.Visible = false;
            }
            if (!visible)
                return;

            if (Ribbon.Visible)
                strips[DockedPosition.Top].AddRange(BuildRibbon());
            List<UltraToolbar> toolbars = new List<UltraToolbar>(Toolbars);
            toolbars.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
            foreach (UltraToolbar toolbar in toolbars)
                if (toolbar.Visible)
                {
                    ToolStrip strip = BuildToolbar(toolbar);
                    toolbarStrips[toolbar] = strip;
                    strips[toolbar.DockedPosition].Add(strip);
                }

            foreach (KeyValuePair<DockedPosition, List<ToolStrip>> pair in strips)
            {
                UltraToolbarsDockArea area = GetDockArea(pair.Key, pair.Value.Count > 0);
                if (area != null)
                    area.ShowStrips(pair.Value, dockAreaAppearance);
            }
        }

        private ToolStrip BuildToolbar(UltraToolbar toolbar)
        {
            ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
            strip.Text = toolbar.Text;
            strip.GripStyle = toolbar.Settings.GrabHandleStyle == GrabHandleStyle.None || ToolbarSettings.GrabHandleStyle == GrabHandleStyle.None
                ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
            bool vertical = toolbar.DockedPosition == DockedPosition.Left || toolbar.DockedPosition == DockedPosition.Right;
            if (vertical)
                strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            // A main menu bar wraps its tools onto more rows where its edge is too short for them.
            else if (toolbar.IsMainMenuBar)
                strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            bool large = toolbar.Settings.UseLargeImages == DefaultableBoolean.True
                || (toolbar.Settings.UseLargeImages == DefaultableBoolean.Default && ToolbarSettings.UseLargeImages == DefaultableBoolean.True);
            BuildItems(toolbar.Tools, strip.Items, false, large);
            ApplyStripAppearance(strip, toolbar.Settings.Appearance ?? ToolbarSettings.Appearance);
            strip.MouseUp += delegate (object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                    ShowToolbarList(strip.PointToScreen(e.Location));
            };
            return strip;
        }

        private IEnumerable<ToolStrip> BuildRibbon()
        {
            MenuStrip tabRow = new MenuStrip();
            ApplicationMenu menu = Ribbon.ApplicationMenu;
            if (menu.HasTools)
            {
                ToolStripMenuItem fileItem = new ToolStripMenuItem("File");
                if (Ribbon.FileMenuButtonAppearance != null)
                {
                    if (!Ribbon.FileMenuButtonAppearance.BackColor.IsEmpty)
                        fileItem.BackColor = Ribbon.FileMenuButtonAppearance.BackColor;
                    if (!Ribbon.FileMenuButtonAppearance.ForeColor.IsEmpty)
                        fileItem.ForeColor = Ribbon.FileMenuButtonAppearance.ForeColor;
                }
                ToolStripItemCollection target = fileItem.DropDownItems;
                BuildItems(menu.ToolAreaLeft.Tools, target, true, false);
                if (menu.ToolAreaRight.Tools.Count > 0 && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                BuildItems(menu.ToolAreaRight.Tools, target, true, false);
                if (menu.FooterToolbar.Tools.Count > 0 && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                BuildItems(menu.FooterToolbar.Tools, target, true, false);
                fileItem.DropDownOpening += delegate { RaiseActivate(menu, true); };
                fileItem.DropDownClosed += delegate { RaiseActivate(menu, false); };
                tabRow.Items.Add(fileItem);
            }
            if (Ribbon.QuickAccessToolbar.Visible && Ribbon.QuickAccessToolbar.Tools.Count > 0)
            {
                BuildItems(Ribbon.QuickAccessToolbar.Tools, tabRow.Items, false, false);
                tabRow.Items.Add(new ToolStripSeparator());
            }
            RibbonTab selected = Ribbon.SelectedTab;
            foreach (RibbonTab tab in Ribbon.Tabs)
            {
                if (!tab.Visible)
                    continue;
                RibbonTab current = tab;
                ToolStripButton tabButton = new ToolStripButton(tab.Caption) { Checked = tab == selected };
                tabButton.Click += delegate { Ribbon.SelectedTab = current; };
                tabRow.Items.Add(tabButton);
            }
            List<ToolStripItem> rightItems = new List<ToolStripItem>();
            ToolStrip collector = new ToolStrip();
            BuildItems(Ribbon.TabItemToolbar.Tools, collector.Items, false, false);
            rightItems.AddRange(new List<ToolStripItem>(System.Linq.Enumerable.Cast<ToolStripItem>(collector.Items)));
            rightItems.Reverse();
            foreach (ToolStripItem item in rightItems)
            {
                item.Alignment = ToolStripItemAlignment.Right;
                tabRow.Items.Add(item);
            }
            collector.Dispose();
            if (Ribbon.QuickAccessToolbar.ContextMenuTools.Count > 0)
            {
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                BuildItems(Ribbon.QuickAccessToolbar.ContextMenuTools, contextMenu.Items, true, false);
                tabRow.ContextMenuStrip = contextMenu;
            }
            ApplyStripAppearance(tabRow, Ribbon.TabAreaAppearance);

            ToolStrip groupRow = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            if (ImageListLarge != null)
                groupRow.ImageScalingSize = ImageListLarge.ImageSize;
            if (selected != null)
            {
                foreach (RibbonGroup group in selected.Groups)
                {
                    if (!group.Visible || group.Tools.Count == 0)
                        continue;
                    if (groupRow.Items.Count > 0)
                        groupRow.Items.Add(new ToolStripSeparator());
                    ToolStripLabel caption = new ToolStripLabel(group.Caption) { ForeColor = SystemColors.GrayText };
                    groupRow.Items.Add(caption);
                    BuildItems(group.Tools, groupRow.Items, false, group.PreferredToolSize == RibbonToolSize.Large);
                }
            }
            ApplyStripAppearance(groupRow, Ribbon.TabSettings.ClientAreaAppearance);
            return new ToolStrip[] { tabRow, groupRow };
        }

        /// <summary>Shows the list of toolbars, each checked when shown; picking one shows or hides it.</summary>
        private void ShowToolbarList(Point screenLocation)
        {
            BeforeToolbarListDropdownEventArgs e = new BeforeToolbarListDropdownEventArgs();
            BeforeToolbarListDropdown?.Invoke(this, e);
            if (e.Cancel)
                return;
            ContextMenuStrip list = new ContextMenuStrip();
            foreach (UltraToolbar toolbar in Toolbars)
            {
                if (!toolbar.ShowInToolbarList)
                    continue;
                UltraToolbar current = toolbar;
                ToolStripMenuItem item = new ToolStripMenuItem(toolbar.Text ?? toolbar.Key) { Checked = toolbar.Visible };
                item.Click += delegate { current.Visible = !current.Visible; };
                list.Items.Add(item);
            }
            if (list.Items.Count > 0)
                list.Show(screenLocation);
        }

        private static void RaiseActivate(ApplicationMenu menu, bool open)
        {
            foreach (ApplicationMenuArea area in new[] { menu.ToolAreaLeft, menu.ToolAreaRight })
                foreach (ToolBase tool in area.Tools)
                {
                    if (open)
                        tool.Root.OnBeforeToolActivate();
                    else
                        tool.Root.OnAfterToolDeactivate();
                }
        }

        private static void ApplyStripAppearance(ToolStrip strip, Appearance appearance)
        {
            if (appearance == null)
                return;
            if (!appearance.BackColor.IsEmpty)
                strip.BackColor = Color.FromArgb(255, appearance.BackColor);
            if (!appearance.ForeColor.IsEmpty)
                strip.ForeColor = appearance.ForeColor;
        }

        /// <summary>The dock area of the position; one is made and docked in the container when asked for and missing.</summary>
        private UltraToolbarsDockArea GetDockArea(DockedPosition position, bool create)
        {
            foreach (UltraToolbarsDockArea area in dockAreas)
                if (area.DockedPosition == position && !area.IsDisposed)
                    return area;
            if (!create || dockWithinContainer == null)
                return null;
            UltraToolbarsDockArea made = new UltraToolbarsDockArea { DockedPosition = position };
            int index = -1;
            foreach (UltraToolbarsDockArea area in dockAreas)
                if (area.Parent == dockWithinContainer)
                    index = index < 0 ? dockWithinContainer.Controls.GetChildIndex(area) : Math.Min(index, dockWithinContainer.Controls.GetChildIndex(area));
            made.ToolbarsManager = this;
            dockWithinContainer.Controls.Add(made);
            // Docked just inside the manager's other areas, or outermost when it has none.
            if (index >= 0)
                dockWithinContainer.Controls.SetChildIndex(made, index);
            else
                made.SendToBack();
            return made;
        }

        /// <summary>Takes the strips out of the area, keeping the container's own controls that tools showed.</summary>
        private void ClearArea(UltraToolbarsDockArea area)
        {
            foreach (ToolStripItem item in hostedItems)
                if (item.Owner != null)
                    item.Owner.Items.Remove(item);
            area.ClearStrips();
        }

        private class Binding
        {
            public ToolBase Tool;
            public ToolBase Root;
            public ToolStripItem Item;
            public Action Refresh;
        }

        /// <summary>Runs a tool's shortcut when its key is pressed in the manager's form.</summary>
        private class ShortcutFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            private static bool installed;

            public static void Install()
            {
                if (installed)
                    return;
                installed = true;
                Application.AddMessageFilter(new ShortcutFilter());
            }

            /// <summary>
            /// In this stub, shortcuts are matched by an application-wide message filter. A
            /// shortcut runs only on key down, and only for managers whose container is in the
            /// focused control's form or in that form's MDI parent.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                    return false;
                Keys keys = (Keys)(int)(long)m.WParam | Control.ModifierKeys;
                Control target = Control.FromChildHandle(m.HWnd);
                Form form = target != null ? target.FindForm() : null;
                if (form == null)
                    return false;
                Form top = form.MdiParent ?? form;
                return ProcessShortcut(form, keys) || (top != form && ProcessShortcut(top, keys));
            }
        }
    }
}
