// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
	public enum CheckType { CheckBox, None }

	public enum TreeLineStyle { Solid, Dot, Dash }

	public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
	public delegate void TreeNodeCheckedEventHandler(object sender, TreeNodeCheckedEventArgs e);
	public delegate void TreeNodeEditingEventHandler(object sender, TreeNodeEditingEventArgs e);
	public delegate void TreeNodeEditorInitializedEventHandler(object sender, TreeNodeEditorInitializedEventArgs e);
	public delegate void TreeNodeValueChangingEventHandler(object sender, TreeNodeValueChangingEventArgs e);
	public delegate void TreeNodeEditedEventHandler(object sender, TreeNodeEditedEventArgs e);

	public class RadTreeViewEventArgs : EventArgs
	{
		public RadTreeViewEventArgs(RadTreeNode node) {
			Node = node;
		}

		public RadTreeNode Node { get; }
	}

	public class TreeNodeCheckedEventArgs : RadTreeViewEventArgs
	{
		public TreeNodeCheckedEventArgs(RadTreeNode node) : base(node) {
		}
	}

	public class RadTreeViewCancelEventArgs : CancelEventArgs
	{
		public RadTreeViewCancelEventArgs(RadTreeNode node) {
			Node = node;
		}

		public RadTreeNode Node { get; }
	}

	public class TreeNodeEditingEventArgs : CancelEventArgs
	{
		public TreeNodeEditingEventArgs(RadTreeNode node) {
			Node = node;
		}

		public RadTreeNode Node { get; }
	}

	/// <summary>The editor of a node being edited; Value is the text it starts with.</summary>
	public interface IValueEditor
	{
		object Value { get; set; }
	}

	class TreeNodeTextEditor : IValueEditor
	{
		public object Value { get; set; }
	}

	public class TreeNodeEditorInitializedEventArgs : EventArgs
	{
		public TreeNodeEditorInitializedEventArgs(RadTreeNode node, IValueEditor editor) {
			Node = node;
			Editor = editor;
		}

		public RadTreeNode Node { get; }
		public IValueEditor Editor { get; }
	}

	public class TreeNodeValueChangingEventArgs : CancelEventArgs
	{
		public TreeNodeValueChangingEventArgs(RadTreeNode node, object oldValue, object newValue) {
			Node = node;
			OldValue = oldValue;
			NewValue = newValue;
		}

		public RadTreeNode Node { get; }
		public object OldValue { get; }
		public object NewValue { get; }
	}

	public class TreeNodeEditedEventArgs : EventArgs
	{
		public TreeNodeEditedEventArgs(RadTreeNode node, bool canceled) {
			Node = node;
			Canceled = canceled;
		}

		public RadTreeNode Node { get; }
		public bool Canceled { get; }
	}

	/// <summary>
	/// A read-only list recomputed when its source's version changes. Enumeration walks the list of the
	/// moment, so changing the source while enumerating is safe.
	/// </summary>
	class LiveViewList<T> : IList<T>
	{
		readonly Func<int> version;
		readonly Func<List<T>> compute;
		List<T> list;
		int seen = int.MinValue;

		public LiveViewList(Func<int> version, Func<List<T>> compute) {
			this.version = version;
			this.compute = compute;
		}

		List<T> Current {
			get {
				int v = version();
				if (list == null || v != seen) {
					list = compute();
					seen = v;
				}
				return list;
			}
		}

		public T this[int index] { get => Current[index]; set => throw new NotSupportedException(); }
		public int Count => Current.Count;
		public bool IsReadOnly => true;
		public int IndexOf(T item) => Current.IndexOf(item);
		public bool Contains(T item) => Current.Contains(item);
		public void CopyTo(T[] array, int arrayIndex) => Current.CopyTo(array, arrayIndex);
		public IEnumerator<T> GetEnumerator() => Current.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		public void Add(T item) => throw new NotSupportedException();
		public void Insert(int index, T item) => throw new NotSupportedException();
		public bool Remove(T item) => throw new NotSupportedException();
		public void RemoveAt(int index) => throw new NotSupportedException();
		public void Clear() => throw new NotSupportedException();
	}

	/// <summary>The nodes whose CheckState is On, depth first; it follows later check changes.</summary>
	public class CheckedTreeNodeCollection : ReadOnlyCollection<RadTreeNode>
	{
		internal CheckedTreeNodeCollection(IList<RadTreeNode> list) : base(list) {
		}
	}

	public class RadTreeNodeCollection : Collection<RadTreeNode>
	{
		readonly RadTreeView tree;
		readonly RadTreeNode ownerNode;

		internal RadTreeNodeCollection(RadTreeView tree) {
			this.tree = tree;
		}

		internal RadTreeNodeCollection(RadTreeNode ownerNode) {
			this.ownerNode = ownerNode;
		}

		internal RadTreeView Tree => tree ?? ownerNode?.TreeView;

		internal RadTreeNode OwnerNode => ownerNode;

		public RadTreeNode Add(string text) {
			RadTreeNode node = new RadTreeNode(text);
			Add(node);
			return node;
		}

		protected override void InsertItem(int index, RadTreeNode item) {
			if (item.Owner != null) {
				int old = item.Owner.IndexOf(item);
				if (item.Owner == this && old < index)
					index--;
				item.Owner.RemoveAt(old);
			}
			base.InsertItem(index, item);
			item.Owner = this;
			Tree?.OnNodeInserted(item, index);
		}

		protected override void SetItem(int index, RadTreeNode item) {
			RemoveItem(index);
			InsertItem(index, item);
		}

		protected override void RemoveItem(int index) {
			RadTreeNode node = this[index];
			RadTreeView t = Tree;
			base.RemoveItem(index);
			node.Owner = null;
			t?.OnNodeRemoved(node);
		}

		protected override void ClearItems() {
			List<RadTreeNode> removed = this.ToList();
			RadTreeView t = Tree;
			base.ClearItems();
			foreach (RadTreeNode node in removed)
				node.Owner = null;
			t?.OnNodesCleared(ownerNode, removed);
		}
	}

	public class RadTreeNode
	{
		string text = "", name = "";
		ToggleState checkState = ToggleState.Off;
		CheckType checkType = CheckType.CheckBox;
		bool enabled = true, expanded;
		Color foreColor = Color.Empty;
		RadTreeNodeCollection nodes;
		internal RadTreeNodeCollection Owner;
		internal TreeNode View;

		public RadTreeNode() {
		}

		public RadTreeNode(string text) {
			this.text = name = text ?? "";
		}

		public RadTreeNode(string text, bool expanded) : this(text) {
			this.expanded = expanded;
		}

		public RadTreeNodeCollection Nodes => nodes ?? (nodes = new RadTreeNodeCollection(this));

		internal bool HasNodes => nodes != null && nodes.Count != 0;

		public RadTreeNode Parent => Owner?.OwnerNode;

		public RadTreeView TreeView => Owner?.Tree;

		public RadTreeNode RootNode {
			get {
				RadTreeNode n = this;
				while (n.Parent != null)
					n = n.Parent;
				return n;
			}
		}

		public int Index => Owner == null ? -1 : Owner.IndexOf(this);

		public object Tag { get; set; }

		public GradientStyles GradientStyle { get; set; }

		public string Text {
			get => text;
			set {
				text = value ?? "";
				if (View != null)
					View.Text = text;
				TreeView?.OnNodeTextChanged();
			}
		}

		public string Name {
			get => name;
			set {
				name = value ?? "";
				if (View != null)
					View.Name = name;
			}
		}

		public Color ForeColor {
			get => foreColor;
			set {
				foreColor = value;
				ApplyColor();
			}
		}

		/// <summary>A disabled node is greyed and the user can neither check nor select it.</summary>
		public bool Enabled {
			get => enabled;
			set {
				enabled = value;
				ApplyColor();
			}
		}

		internal void ApplyColor() {
			if (View != null)
				View.ForeColor = enabled ? foreColor : SystemColors.GrayText;
		}

		public bool Expanded {
			get => expanded;
			set {
				expanded = value;
				TreeView?.ApplyExpanded(this);
			}
		}

		internal void SetExpandedField(bool value) {
			expanded = value;
		}

		/// <summary>None: the node has no check box and ignores checks.</summary>
		public CheckType CheckType { get => checkType; set => checkType = value; }

		public ToggleState CheckState {
			get => checkState;
			set {
				if (checkType == CheckType.None || checkState == value)
					return;
				RadTreeView t = TreeView;
				if (t != null)
					t.ChangeCheckState(this, value);
				else
					checkState = value;
			}
		}

		internal void SetCheckStateField(ToggleState value) {
			checkState = value;
		}

		public bool Checked {
			get => checkState == ToggleState.On;
			set => CheckState = value ? ToggleState.On : ToggleState.Off;
		}

		public void Remove() {
			Owner?.Remove(this);
		}

		public override string ToString() {
			return text;
		}
	}

	public class RadTreeViewElement : LightVisualElement
	{
		readonly RadTreeView tree;
		Predicate<RadTreeNode> filterPredicate;

		internal RadTreeViewElement(RadTreeView tree) {
			this.tree = tree;
		}

		public RadTreeNodeCollection Nodes => tree.Nodes;

		/// <summary>With a non-empty Filter, decides which nodes pass instead of the text test.</summary>
		public Predicate<RadTreeNode> FilterPredicate {
			get => filterPredicate;
			set {
				filterPredicate = value;
				tree.RefreshFilter();
			}
		}

		public bool AutoScrollOnClick { get; set; } = true;

		/// <summary>The nodes shown under the current filter (all nodes without one), depth first.</summary>
		public IEnumerable<RadTreeNode> GetNodes() {
			List<RadTreeNode> result = new List<RadTreeNode>();
			foreach (RadTreeNode node in tree.Nodes)
				tree.CollectShown(node, result);
			return result;
		}
	}

	/// <summary>A tree on a WinForms TreeView, with tri-state checks, filtering and label editing.</summary>
	public class RadTreeView : RadControl
	{
		public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);

		readonly TreeView tv;
		readonly RadTreeNodeCollection nodes;
		readonly RadTreeViewElement element;
		readonly CheckedTreeNodeCollection checkedNodes;
		RadTreeNode selected;
		object filter;
		bool allowEdit, triStateMode, syncing, dirty;
		int updateCount, version;

		public event TreeNodeEditedEventHandler Edited;
		public event TreeNodeEditingEventHandler Editing;
		public event TreeNodeEditorInitializedEventHandler EditorInitialized;
		public event TreeNodeCheckedEventHandler NodeCheckedChanged;
		public event RadTreeViewEventHandler NodeMouseDoubleClick;
		public event RadTreeViewCancelEventHandler SelectedNodeChanging;
		public event TreeNodeValueChangingEventHandler ValueChanging;

		public RadTreeView() {
			nodes = new RadTreeNodeCollection(this);
			element = new RadTreeViewElement(this);
			checkedNodes = new CheckedTreeNodeCollection(new LiveViewList<RadTreeNode>(() => version, () => {
				List<RadTreeNode> list = new List<RadTreeNode>();
				foreach (RadTreeNode n in All(nodes))
					if (n.CheckState == ToggleState.On)
						list.Add(n);
				return list;
			}));
			tv = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
			tv.BeforeCheck += OnBeforeCheck;
			tv.AfterCheck += OnAfterCheck;
			tv.BeforeSelect += OnBeforeSelect;
			tv.AfterSelect += OnAfterSelect;
			tv.AfterExpand += (s, e) => { if (!syncing && e.Node?.Tag is RadTreeNode n) n.SetExpandedField(true); };
			tv.AfterCollapse += (s, e) => { if (!syncing && e.Node?.Tag is RadTreeNode n) n.SetExpandedField(false); };
			tv.NodeMouseDoubleClick += (s, e) => {
				if (e.Node?.Tag is RadTreeNode n)
					NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs(n));
			};
			tv.BeforeLabelEdit += OnBeforeLabelEdit;
			tv.AfterLabelEdit += OnAfterLabelEdit;
			Controls.Add(tv);
			Size = new Size(150, 250);
		}

		public RadTreeNodeCollection Nodes => nodes;

		public RadTreeViewElement TreeViewElement => element;

		public CheckedTreeNodeCollection CheckedNodes => checkedNodes;

		public bool CheckBoxes { get => tv.CheckBoxes; set => tv.CheckBoxes = value; }

		/// <summary>Checking a node checks its subtree; parents become On, Off or Indeterminate from their children.</summary>
		public bool TriStateMode { get => triStateMode; set => triStateMode = value; }

		public bool AllowEdit {
			get => allowEdit;
			set {
				allowEdit = value;
				tv.LabelEdit = value;
			}
		}

		public bool FullRowSelect { get => tv.FullRowSelect; set => tv.FullRowSelect = value; }
		public bool ShowLines { get => tv.ShowLines; set => tv.ShowLines = value; }
		public Color LineColor { get => tv.LineColor; set => tv.LineColor = value; }
		public TreeLineStyle LineStyle { get; set; }
		public int SpacingBetweenNodes { get; set; }

		/// <summary>Null or empty: no filter. Otherwise nodes must pass TreeViewElement.FilterPredicate, or contain the text.</summary>
		public object Filter {
			get => filter;
			set {
				filter = value;
				RefreshFilter();
			}
		}

		bool FilterActive => filter != null && !(filter is string s && s.Length == 0);

		bool Passes(RadTreeNode node) {
			if (element.FilterPredicate != null)
				return element.FilterPredicate(node);
			return node.Text.IndexOf(Convert.ToString(filter), StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>Adds node and what is shown under it to result; true when node is shown.</summary>
		internal bool CollectShown(RadTreeNode node, List<RadTreeNode> result) {
			int at = result.Count;
			result.Add(node);
			bool child = false;
			if (node.HasNodes)
				foreach (RadTreeNode c in node.Nodes)
					child |= CollectShown(c, result);
			if (!FilterActive || child || Passes(node))
				return true;
			result.RemoveAt(at);
			return false;
		}

		static IEnumerable<RadTreeNode> All(RadTreeNodeCollection list) {
			foreach (RadTreeNode n in list) {
				yield return n;
				if (n.HasNodes)
					foreach (RadTreeNode c in All(n.Nodes))
						yield return c;
			}
		}

		public int GetNodeCount(bool includeSubTrees) {
			return includeSubTrees ? All(nodes).Count() : nodes.Count;
		}

		public RadTreeNode SelectedNode {
			get => selected;
			set {
				if (value == selected)
					return;
				RadTreeViewCancelEventArgs e = new RadTreeViewCancelEventArgs(value);
				SelectedNodeChanging?.Invoke(this, e);
				if (e.Cancel)
					return;
				selected = value;
				ShowSelection();
			}
		}

		void ShowSelection() {
			syncing = true;
			try {
				tv.SelectedNode = selected?.View;
			} finally {
				syncing = false;
			}
		}

		public void BeginUpdate() {
			updateCount++;
			tv.BeginUpdate();
		}

		public void EndUpdate() {
			if (updateCount == 0)
				return;
			updateCount--;
			tv.EndUpdate();
			if (updateCount == 0 && dirty)
				Rebuild();
		}

		public void ExpandAll() {
			foreach (RadTreeNode n in All(nodes))
				n.SetExpandedField(true);
			Run(tv.ExpandAll);
		}

		public void CollapseAll() {
			foreach (RadTreeNode n in All(nodes))
				n.SetExpandedField(false);
			Run(tv.CollapseAll);
		}

		void Run(Action action) {
			syncing = true;
			try {
				action();
			} finally {
				syncing = false;
			}
		}

		// ---- model to view

		TreeNode BuildView(RadTreeNode node) {
			TreeNode view = new TreeNode(node.Text) { Name = node.Name, Tag = node, Checked = node.CheckState == ToggleState.On };
			node.View = view;
			node.ApplyColor();
			if (node.HasNodes) {
				foreach (RadTreeNode child in node.Nodes) {
					TreeNode c = BuildView(child);
					if (c != null)
						view.Nodes.Add(c);
				}
			}
			if (FilterActive && view.Nodes.Count == 0 && !Passes(node)) {
				node.View = null;
				return null;
			}
			return view;
		}

		static void ClearViews(RadTreeNode node) {
			node.View = null;
			if (node.HasNodes)
				foreach (RadTreeNode c in node.Nodes)
					ClearViews(c);
		}

		void ApplyExpansion(RadTreeNode node) {
			if (node.View == null)
				return;
			if (node.HasNodes)
				foreach (RadTreeNode c in node.Nodes)
					ApplyExpansion(c);
			if (node.Expanded && node.View.Nodes.Count != 0)
				node.View.Expand();
		}

		void Rebuild() {
			dirty = false;
			syncing = true;
			try {
				tv.BeginUpdate();
				tv.Nodes.Clear();
				foreach (RadTreeNode n in nodes) {
					ClearViews(n);
					TreeNode v = BuildView(n);
					if (v != null)
						tv.Nodes.Add(v);
				}
				foreach (RadTreeNode n in nodes)
					ApplyExpansion(n);
				tv.SelectedNode = selected?.View;
				tv.EndUpdate();
			} finally {
				syncing = false;
			}
		}

		void RequestRebuild() {
			if (updateCount > 0)
				dirty = true;
			else
				Rebuild();
		}

		internal void RefreshFilter() {
			version++;
			RequestRebuild();
		}

		internal void OnNodeTextChanged() {
			if (FilterActive && element.FilterPredicate == null)
				RequestRebuild();
		}

		internal void OnNodeInserted(RadTreeNode node, int index) {
			version++;
			if (FilterActive || dirty) {
				RequestRebuild();
				return;
			}
			RadTreeNode parent = node.Parent;
			if (parent != null && parent.View == null)
				return;
			TreeNodeCollection target = parent == null ? tv.Nodes : parent.View.Nodes;
			syncing = true;
			try {
				ClearViews(node);
				TreeNode view = BuildView(node);
				target.Insert(Math.Min(index, target.Count), view);
				ApplyExpansion(node);
				if (parent != null && parent.Expanded)
					parent.View.Expand();
			} finally {
				syncing = false;
			}
		}

		bool Contains(RadTreeNode root, RadTreeNode node) {
			for (RadTreeNode n = node; n != null; n = n.Parent)
				if (n == root)
					return true;
			return false;
		}

		internal void OnNodeRemoved(RadTreeNode node) {
			version++;
			if (selected != null && Contains(node, selected))
				selected = null;
			syncing = true;
			try {
				node.View?.Remove();
			} finally {
				syncing = false;
			}
			ClearViews(node);
			if (FilterActive)
				RequestRebuild();
		}

		internal void OnNodesCleared(RadTreeNode parent, List<RadTreeNode> removed) {
			version++;
			if (selected != null && selected.TreeView != this)
				selected = null;
			syncing = true;
			try {
				if (parent == null)
					tv.Nodes.Clear();
				else
					parent.View?.Nodes.Clear();
			} finally {
				syncing = false;
			}
			foreach (RadTreeNode n in removed)
				ClearViews(n);
			if (FilterActive)
				RequestRebuild();
		}

		internal void ApplyExpanded(RadTreeNode node) {
			if (node.View == null)
				return;
			Run(() => {
				if (node.Expanded)
					node.View.Expand();
				else
					node.View.Collapse();
			});
		}

		// ---- checks

		internal void ChangeCheckState(RadTreeNode node, ToggleState state) {
			List<RadTreeNode> changed = new List<RadTreeNode>();
			Assign(node, state, changed);
			if (triStateMode) {
				if (state != ToggleState.Indeterminate && node.HasNodes)
					foreach (RadTreeNode c in node.Nodes)
						AssignDown(c, state, changed);
				for (RadTreeNode p = node.Parent; p != null && p.CheckType != CheckType.None; p = p.Parent) {
					List<RadTreeNode> kids = p.Nodes.Where(k => k.CheckType != CheckType.None).ToList();
					if (kids.Count == 0)
						break;
					ToggleState s = kids.All(k => k.CheckState == ToggleState.On) ? ToggleState.On
						: kids.All(k => k.CheckState == ToggleState.Off) ? ToggleState.Off : ToggleState.Indeterminate;
					if (s == p.CheckState)
						break;
					Assign(p, s, changed);
				}
			}
			version++;
			syncing = true;
			try {
				foreach (RadTreeNode n in changed)
					if (n.View != null)
						n.View.Checked = n.CheckState == ToggleState.On;
			} finally {
				syncing = false;
			}
			foreach (RadTreeNode n in changed)
				NodeCheckedChanged?.Invoke(this, new TreeNodeCheckedEventArgs(n));
		}

		static void Assign(RadTreeNode node, ToggleState state, List<RadTreeNode> changed) {
			if (node.CheckState == state)
				return;
			node.SetCheckStateField(state);
			changed.Add(node);
		}

		static void AssignDown(RadTreeNode node, ToggleState state, List<RadTreeNode> changed) {
			if (node.CheckType == CheckType.None)
				return;
			Assign(node, state, changed);
			if (node.HasNodes)
				foreach (RadTreeNode c in node.Nodes)
					AssignDown(c, state, changed);
		}

		// ---- user input from the TreeView

		void OnBeforeCheck(object sender, TreeViewCancelEventArgs e) {
			if (syncing)
				return;
			if (!(e.Node?.Tag is RadTreeNode n) || !n.Enabled || n.CheckType == CheckType.None)
				e.Cancel = true;
		}

		void OnAfterCheck(object sender, TreeViewEventArgs e) {
			if (syncing || !(e.Node?.Tag is RadTreeNode n))
				return;
			n.CheckState = e.Node.Checked ? ToggleState.On : ToggleState.Off;
		}

		void OnBeforeSelect(object sender, TreeViewCancelEventArgs e) {
			if (syncing)
				return;
			RadTreeNode n = e.Node?.Tag as RadTreeNode;
			if (n == selected)
				return;
			if (n != null && !n.Enabled) {
				e.Cancel = true;
				return;
			}
			RadTreeViewCancelEventArgs args = new RadTreeViewCancelEventArgs(n);
			SelectedNodeChanging?.Invoke(this, args);
			e.Cancel = args.Cancel;
		}

		void OnAfterSelect(object sender, TreeViewEventArgs e) {
			if (!syncing)
				selected = e.Node?.Tag as RadTreeNode;
		}

		void OnBeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
			if (!(e.Node?.Tag is RadTreeNode n) || !allowEdit) {
				e.CancelEdit = true;
				return;
			}
			TreeNodeEditingEventArgs editing = new TreeNodeEditingEventArgs(n);
			Editing?.Invoke(this, editing);
			if (editing.Cancel) {
				e.CancelEdit = true;
				return;
			}
			TreeNodeTextEditor editor = new TreeNodeTextEditor { Value = n.Text };
			EditorInitialized?.Invoke(this, new TreeNodeEditorInitializedEventArgs(n, editor));
			string start = Convert.ToString(editor.Value);
			if (start != e.Node.Text)
				e.Node.Text = start;
		}

		void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
			if (!(e.Node?.Tag is RadTreeNode n))
				return;
			// The model applies the new text itself (and handlers may change it again), so the
			// TreeView's own update is cancelled.
			e.CancelEdit = true;
			if (e.Label == null) {
				e.Node.Text = n.Text;
				Edited?.Invoke(this, new TreeNodeEditedEventArgs(n, true));
				return;
			}
			TreeNodeValueChangingEventArgs changing = new TreeNodeValueChangingEventArgs(n, n.Text, e.Label);
			ValueChanging?.Invoke(this, changing);
			if (changing.Cancel) {
				e.Node.Text = n.Text;
				Edited?.Invoke(this, new TreeNodeEditedEventArgs(n, true));
				return;
			}
			n.Text = e.Label;
			Edited?.Invoke(this, new TreeNodeEditedEventArgs(n, false));
		}
	}
}
