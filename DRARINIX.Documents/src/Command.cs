/*
 * Undo/redo history entries for a GraphicsList of markups. Each Command subclass records enough
 * state when it is created to later reverse or reapply one edit through Undo and Redo. CommandAdd
 * keeps the added object. CommandPropertyChange keeps cloned snapshots of the selection before and
 * after a property edit. CommandDelete keeps the removed objects together with their positions.
 * Objects are matched either by position or by ID, and most of these methods clear the selection
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARINIX.Documents
{
    /// <summary>
    /// Different commands can be handled through here.
    /// </summary>
    public abstract class Command
    {
        /// <summary>
        /// Reverses the recorded edit on the given list.
        /// </summary>
        public abstract void Undo(GraphicsList list);

        public abstract void Redo(GraphicsList list);
    }

    public class CommandAdd : Command
    {
        /// <summary>
        /// The added object; Redo puts this same instance back.
        /// </summary>
        private MarkUpBase drawObject;

        public CommandAdd(MarkUpBase drawObject)
        {
            this.drawObject = drawObject;
        }

        public override void Undo(GraphicsList list)
        {
            // GraphicsList.Add inserts at index 0, so the most recently added object sits at the
            // front; this removes index 0 and relies on the added object still being there.
            list.DeleteLastAddedObject();
            list.UnselectAll();
        }

        public override void Redo(GraphicsList list)
        {
            // Add places it at index 0 again, which is where the next Undo removes from.
            list.Add(drawObject);
            list.UnselectAll();
        }
    }

    public class CommandPropertyChange : Command
    {
        /// <summary>
        /// Clones of the selected objects taken before the change; listAfter holds the clones that
        /// NewState takes after it.
        /// </summary>
        private List<MarkUpBase> listBefore;
        private List<MarkUpBase> listAfter;

        /// <summary>
        /// Snapshots the current selection, so it must run before the properties change. NewState
        /// must be called afterwards or Redo has no list to apply.
        /// </summary>
        public CommandPropertyChange( GraphicsList graphicsList)
        {
            FillList(graphicsList, ref listBefore);
        }

        public void NewState(GraphicsList graphicsList)
        {
            FillList(graphicsList, ref listAfter);
        }

        public override void Undo(GraphicsList list)
        {
            ReplaceObjects(list, listBefore);
            list.UnselectAll();
        }

        public override void Redo(GraphicsList list)
        {
            ReplaceObjects(list, listAfter);
            list.UnselectAll();
        }

        /// <summary>
        /// For each list item, finds the snapshot object with the same ID and swaps in a fresh
        /// clone of it, so the stored snapshot itself is never placed in the list and can be
        /// applied again on repeated undo/redo. Items with no matching ID stay as they are, and a
        /// clone whose ID equals string.Empty is not put in.
        /// </summary>
        private void ReplaceObjects(GraphicsList graphicsList, List<MarkUpBase> list)
        {
            for (int i = 0; i < graphicsList.Count; i++)
            {
                foreach (MarkUpBase mg in list)
                {
                    if (mg.ID == graphicsList[i].ID)
                    {
                        MarkUpBase g = mg.Clone() as MarkUpBase;
                        if(g.ID != string.Empty)
                            graphicsList.Replace(i, g);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ref lets this assign a new list to whichever field is passed in; only selected objects
        /// are cloned, so unselected ones are never restored.
        /// </summary>
        private void FillList(GraphicsList graphicsList, ref List<MarkUpBase> listToFill)
        {
            listToFill  = new List<MarkUpBase>();
            foreach (MarkUpBase mg in graphicsList.Selection)
                listToFill.Add(mg.Clone() as MarkUpBase);
        }
    }

    public class CommandDelete : Command
    {
        /// <summary>
        /// The removed objects, in list order, paired one to one with the entries of indexes.
        /// </summary>
        private List<MarkUpBase> cloneList;
        private List<int> indexes;

        public CommandDelete(GraphicsList graphicsList)
        {
            cloneList  = new List<MarkUpBase>();
            indexes = new List<int>();

            // index always equals i here, so each entry is the object's position before deletion,
            // e.g. selected items at 1 and 3 record [1, 3].
            int index = 0;
            for (int i = 0; i < graphicsList.Count; i++)
            {
                MarkUpBase mg = graphicsList[i];
                if (mg.IsSelected)
                {
                    cloneList.Add(mg);
                    indexes.Add(index);
                }

                index++;
            }
        }

        /// <summary>
        /// Reinserts in ascending recorded order so each insert restores the position the next one
        /// expects: [X,A,Y,C] with A and C deleted leaves [X,Y]; A goes to 1 giving [X,A,Y], then
        /// C's index 3 equals Count and is appended, giving [X,A,Y,C].
        /// </summary>
        public override void Undo(GraphicsList list)
        {
            int i = 0;
            foreach (MarkUpBase mg in cloneList)
            {
                int index = indexes[i];
                // Positions outside 0..Count fall through to Add, which puts the object at the
                // front.
                if ( (index >= 0) && (index <= list.Count) )
                {
                    // GraphicsList.Insert ignores an index equal to Count, so an end position is
                    // appended through InsertListtoFirstObject instead.
                    if (index != list.Count)
                    {
                        list.Insert(index, mg);
                    }
                    else
                    {
                        InsertListtoFirstObject(ref list, mg);
                    }
                }
                else
                    list.Add(mg);

                i++;
            }

            list.UnselectAll();
        }

        public override void Redo(GraphicsList list)
        {
            // Walks backwards so a removal does not shift items not yet visited; items are matched
            // by ID, not by reference.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                bool isInLIst = false;
                MarkUpBase mg = list[i];
                foreach (MarkUpBase cm in cloneList)
                {
                    if (mg.ID == cm.ID)
                    {
                        isInLIst = true;
                        break;
                    }
                }

                if (isInLIst)
                    list.RemoveAt(i);
            }
        }

        /// <summary>
        /// Appends o at the end. Add inserts at the front, so copying list in reverse into tempList
        /// gives [list..., o], and copying that back in reverse keeps the order; e.g. [A,B] with C
        /// gives [A,B,C].
        /// </summary>
        private void InsertListtoFirstObject(ref GraphicsList list, MarkUpBase o)
        {
            GraphicsList tempList = new GraphicsList();
            int size = list.Count - 1;
            tempList.Add(o);

            for (int i = size; i > -1; i--)
                tempList.Add(list[i]);

            list.Clear();
            for (int i = tempList.Count - 1; i > -1; i--)
                list.Add(tempList[i]);
        }
    }
}
