/*
 * An ordered list of the markup objects on a document, together with the edits that go through
 * undo history. New objects enter at index 0, so the front of the list is the most recent
 * addition. The IsSelected flag on each object defines the selection that Selection,
 * SelectionCount and the edit methods work on. DeleteSelection and SetProperties each build a
 * Command before changing the list and pass it to ImageControl.AddCommandToHistory only when
 * something changed. GraphicsProperties carries the optional values that SetProperties applies,
 * and null means leave that value as it is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace DRARINIX.Documents
{
    /// <summary>
    /// This class holds the list of markups which are currently added to document.
    /// Different operations like insert, replace etc can be done
    /// </summary>
    public class GraphicsList
    {
        /// <summary>
        /// Index 0 holds the most recently added object.
        /// </summary>
        private List<MarkUpBase> graphicsList;

        public GraphicsList()
        {
            graphicsList = new List<MarkUpBase>();
        }

        /// <summary>
        /// Returns true only if there was something to remove, e.g. false on an already empty list.
        /// </summary>
        public bool Clear()
        {
            bool rtnvalue = graphicsList.Count > 0;
            graphicsList.Clear();
            return rtnvalue;
        }

        public int Count
        {
            get { return graphicsList.Count; }
        }

        /// <summary>
        /// Counts by enumerating Selection, so each read walks the whole list.
        /// </summary>
        public int SelectionCount
        {
            get
            {
                int count = 0;
                foreach (MarkUpBase obj in Selection)
                    count++;

                return count;
            }
        }

        /// <summary>
        /// Lazy: yields selected objects in list order at the time of enumeration, and changing the
        /// underlying List&lt;T&gt; during the enumeration makes it throw.
        /// </summary>
        public IEnumerable<MarkUpBase> Selection
        {
            get
            {
                foreach (MarkUpBase obj in graphicsList)
                {
                    if (obj.IsSelected)
                        yield return obj;
                }
            }
        }

        /// <summary>
        /// Out-of-range reads return null instead of throwing; the setter has no such check and
        /// throws as List&lt;T&gt; does.
        /// </summary>
        public MarkUpBase this[int index]
        {
            get
            {
                object graphic = null;

                if (index < 0 || index >= graphicsList.Count)
                    return graphic as MarkUpBase;

                graphic = graphicsList[index];

                return graphic as MarkUpBase;
            }
            set { graphicsList[index] = value; }
        }

        /// <summary>
        /// Inserts at the front, not the end; CommandAdd.Undo and CommandDelete rely on this.
        /// </summary>
        public void Add(MarkUpBase obj)
        {
            graphicsList.Insert(0, obj);
        }

        /// <summary>
        /// Indexes outside 0..Count-1 are ignored without error, including Count itself, so this
        /// cannot append.
        /// </summary>
        public void Insert(int index, MarkUpBase obj)
        {
            if (index >= 0 && index < graphicsList.Count)
                graphicsList.Insert(index, obj);
        }

        /// <summary>
        /// Only in-range indexes are replaced; others are ignored.
        /// </summary>
        public void Replace(int index, MarkUpBase obj)
        {
            if (index >= 0 && index < graphicsList.Count)
            {
                graphicsList.RemoveAt(index);
                graphicsList.Insert(index, obj);
            }
        }

        /// <summary>
        /// No range check; an invalid index throws from List&lt;T&gt;.
        /// </summary>
        public void RemoveAt(int index)
        {
            graphicsList.RemoveAt(index);
        }

        /// <summary>
        /// Removes the front item, which is the last one added through Add; does nothing on an
        /// empty list.
        /// </summary>
        public void DeleteLastAddedObject()
        {
            if (graphicsList.Count > 0)
                graphicsList.RemoveAt(0);
        }

        /// <summary>
        /// Clears both highlight and selection on every object.
        /// </summary>
        public void UnselectAll()
        {
            for (int i = 0; i < graphicsList.Count; i++)
            {
                MarkUpBase mg = graphicsList[i];

                mg.IsHighlight = false;
                mg.IsSelected = false;

                graphicsList[i] = mg;
            }
        }

        /// <summary>
        /// Returns false without recording anything when nothing is selected.
        /// </summary>
        public bool DeleteSelection(ImageControl parent)
        {
            if (SelectionCount < 1)
                return false;

            // Created before removal because CommandDelete reads the IsSelected flags and
            // positions that the loop below removes.
            CommandDelete command = new CommandDelete(this);

            bool objDeleted = false;
            // Removes from the end so the indexes still to be checked stay valid.
            for (int i = graphicsList.Count - 1; i >= 0; i--)
            {
                if (graphicsList[i].IsSelected)
                {
                    graphicsList.RemoveAt(i);
                    objDeleted = true;
                }
            }

            if (objDeleted)
                parent.AddCommandToHistory(command, this);

            return objDeleted;
        }

        /// <summary>
        /// Each item is cloned, and the clone rather than the original is changed and written back,
        /// so the previous instance is left unmodified. Only values that are set and differ from
        /// the current one count as a change. Clones of unselected or unchanged items are
        /// discarded.
        /// </summary>
        public bool ApplyProperties(GraphicsProperties properties)
        {
            bool appliedProperty = false;
            for (int i = 0; i < graphicsList.Count; i++)
            {
                MarkUpBase mg = (MarkUpBase)graphicsList[i].Clone();
                if (mg.IsSelected)
                {
                    if (properties.StartPoint.HasValue)
                    {
                        if (mg.StartPoint != properties.StartPoint.Value)
                        {
                            mg.StartPoint = properties.StartPoint.Value;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }
                    }

                    if (properties.EndPoint.HasValue)
                    {
                        if (mg.EndPoint != properties.EndPoint.Value)
                        {
                            mg.EndPoint = properties.EndPoint.Value;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }
                    }

                    if (properties.CalloutPoint.HasValue)
                    {
                        if (mg.CalloutPoint != properties.CalloutPoint.Value)
                        {
                            mg.CalloutPoint = properties.CalloutPoint.Value;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }
                    }

                    if (properties.PenColor.HasValue)
                    {
                        if (mg.PenColor != properties.PenColor.Value)
                        {
                            mg.PenColor = properties.PenColor.Value;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }
                    }

                    if (properties.BrushWidth.HasValue)
                    {
                        if (mg.BrushWidth != properties.BrushWidth.Value)
                        {
                            mg.BrushWidth = properties.BrushWidth.Value;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }
                    }

                    // Text, name, callout, font and text colour arrive as one struct and are
                    // compared field by field, so only the differing fields count as changes.
                    if (properties.InsertText.HasValue)
                    {
                        if (mg.Text != properties.InsertText.Value.Text)
                        {
                            mg.Text = properties.InsertText.Value.Text;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }

                        if (mg.Name != properties.InsertText.Value.Name)
                        {
                            mg.Name = properties.InsertText.Value.Name;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }

                        if (mg.Callout != properties.InsertText.Value.Callout)
                        {
                            mg.Callout = properties.InsertText.Value.Callout;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }

                        if (mg.Font != properties.InsertText.Value.Font)
                        {
                            mg.Font = properties.InsertText.Value.Font;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }

                        if (mg.TextColor != properties.InsertText.Value.TextColor)
                        {
                            mg.TextColor = properties.InsertText.Value.TextColor;
                            graphicsList[i] = mg;
                            appliedProperty = true;
                        }
                    }

                    // Arrow style applies only to items whose Name is "LINE", and this check runs
                    // after Name may have just been changed from InsertText above.
                    if (mg.Name == "LINE")
                    {
                        if (properties.ArrowStyle.HasValue)
                        {
                            // Compared as int because the property holds the enum's integer value;
                            // the value is cast back to ARROWTYPE when stored.
                            if ((int)mg.ArrowStyle != properties.ArrowStyle.Value)
                            {
                                mg.ArrowStyle = (MarkUpBase.ARROWTYPE)properties.ArrowStyle.Value;
                                graphicsList[i] = mg;
                                appliedProperty = true;
                            }
                        }
                    }
                }
            }

            return appliedProperty;
        }

        /// <summary>
        /// Order matters: the command snapshots the selection before ApplyProperties, NewState
        /// snapshots it afterwards, and only a real change reaches the history.
        /// </summary>
        public bool SetProperties(ImageControl parent, GraphicsProperties properties)
        {
            if (SelectionCount < 1)
                return false;

            CommandPropertyChange command = new CommandPropertyChange(this);
            bool appliedProperty = ApplyProperties(properties);

            if (appliedProperty)
            {
                command.NewState(this);
                parent.AddCommandToHistory(command, this);
            }

            return appliedProperty;
        }

    }

    /// <summary>
    /// Every property is nullable, and null means SetProperties leaves that value unchanged on the
    /// selected markups.
    /// </summary>
    public class GraphicsProperties
    {
        private Point? startPoint;
        private Point? endPoint;
        private Point? calloutPoint;
        private Color? penColor;
        private float? brushWidth;
        /// <summary>
        /// Honoured only for markups named "LINE".
        /// </summary>
        private int? arrowStyle;
        private MarkUpBase.MarkUpTextStruct? insertText;

        public GraphicsProperties()
        {
            penColor = null;
            brushWidth = null;
        }

        public Point? StartPoint
        {
            set { startPoint = value; }
            get { return startPoint; }
        }

        public Point? EndPoint
        {
            set { endPoint = value; }
            get { return endPoint; }
        }

        public Point? CalloutPoint
        {
            set { calloutPoint = value; }
            get { return calloutPoint; }
        }

        public Color? PenColor
        {
            set { penColor = value; }
            get { return penColor; }
        }

        public float? BrushWidth
        {
            set { brushWidth = value; }
            get { return brushWidth; }
        }

        public int? ArrowStyle
        {
            set { arrowStyle = value; }
            get { return arrowStyle; }
        }

        public MarkUpBase.MarkUpTextStruct? InsertText
        {
            set { insertText = value; }
            get { return insertText; }
        }
    }
}
