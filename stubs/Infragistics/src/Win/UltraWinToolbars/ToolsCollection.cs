// Stand-in for the Infragistics control library, built on WinForms: the tools of a toolbars manager (the root tools) or of a toolbar, ribbon group or menu (instances).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolsCollection : ToolsCollectionBase, IEnumerable<ToolBase>, IEnumerable
    {
        private readonly List<ToolBase> tools = new List<ToolBase>();
        private readonly Func<UltraToolbarsManager> manager;

        internal ToolsCollection(object owner, Func<UltraToolbarsManager> manager, bool isRoot)
        {
            Owner = owner;
            this.manager = manager;
            IsRoot = isRoot;
        }

        /// <summary>What holds the collection: the manager, a toolbar, a ribbon group, a menu or a menu area.</summary>
        internal object Owner { get; }

        /// <summary>True for the manager's own Tools, which hold one root tool per key.</summary>
        internal bool IsRoot { get; }

        internal UltraToolbarsManager Manager { get { return manager(); } }

        public int Count { get { return tools.Count; } }

        public ToolBase this[int index] { get { return tools[index]; } }

        /// <summary>The tool of the key, or null.</summary>
        public override ToolBase this[string key] { get { return Find(key); } }

        public bool Exists(string key) { return Find(key) != null; }

        public ToolBase Add(ToolBase tool)
        {
            if (tool == null)
                throw new ArgumentNullException(nameof(tool));
            tool.ParentCollection = this;
            tools.Add(tool);
            Changed();
            return tool;
        }

        public void AddRange(ToolBase[] range)
        {
            foreach (ToolBase tool in range)
            {
                tool.ParentCollection = this;
                tools.Add(tool);
            }
            Changed();
        }

        /// <summary>Adds an instance of the manager's tool of the key.</summary>
        public ToolBase AddTool(string key) { return InsertTool(tools.Count, key); }

        public ToolBase InsertTool(int index, string key)
        {
            UltraToolbarsManager owner = Manager;
            ToolBase root = owner != null ? owner.Tools.Find(key) : null;
            if (root == null)
                throw new ArgumentException("There is no tool with the key '" + key + "' in the manager's Tools collection.", nameof(key));
            ToolBase tool = IsRoot ? root : root.CreateInstance();
            tool.ParentCollection = this;
            tools.Insert(Math.Min(Math.Max(index, 0), tools.Count), tool);
            Changed();
            return tool;
        }

        public void Clear()
        {
            tools.Clear();
            Changed();
        }

        public IEnumerator<ToolBase> GetEnumerator() { return tools.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return tools.GetEnumerator(); }

        internal ToolBase Find(string key)
        {
            foreach (ToolBase tool in tools)
                if (string.Equals(tool.Key, key, StringComparison.Ordinal))
                    return tool;
            return null;
        }

        private void Changed()
        {
            UltraToolbarsManager owner = Manager;
            if (owner != null)
                owner.Invalidate();
        }
    }
}
