/*
 * Wraps one Parasolid bulletin board that records create, delete and change events for bodies,
 * faces and edges. Initialize builds the shared instance, whose board starts switched off. StartBB
 * turns recording on, GetModifiedEntity copies the recorded events into caller lists, and CloseBB
 * turns recording off again. Every static member reads the board through m_BB, so Initialize or
 * the BBClassVariable setter must run before any of them.
 */
using System;
using System.Collections;
using PLMComponents.Parasolid;
using PK = PLMComponents.Parasolid.PK_.Unsafe;

namespace DRARINIX.Drivers    //CoreProfileDrivers
{
    public class BulletinBoard
    {
        private PK.BB_t m_BBoard;
        static private BulletinBoard m_BB;
        static internal void Initialize()
        {
            // A second call throws instead of replacing the existing board.
            if (m_BB == null)
            {
                m_BB = new BulletinBoard();
                m_BB.CreateBB();
            }
            else
                throw new Exception("Multiple Sessions cannot be created");
        }

        unsafe private bool CreateBB()
        {
            PK.BB_sf_t bb = new PK.BB_sf_t();
            PK.CLASS_t* t = stackalloc PK.CLASS_t[3];
            // The same three-class array is the filter for create, delete and change events.
            t[0] = PK.CLASS_t.body; t[1] = PK.CLASS_t.FACE; t[2] = PK.CLASS_t.EDGE;
            bb.create.length = 3;
            bb.create.array = t;
            bb.deleet.length = 3;
            bb.deleet.array = t;
            bb.change.length = 3;
            bb.change.array = t;
            PK.BB_t bbTemp;
            PK.ERROR.code_t retvalue = PK.BB.create(&bb, &bbTemp);
            if (retvalue == PK.ERROR.code_t.no_errors)
            {
                m_BBoard = bbTemp;
                // The board starts off, so nothing is recorded until StartBB is called.
                PK.BB.set_status(m_BBoard, PK.BB.status_t.OFF);
                return true;
            }
            else
                return false;
        }

        static public void StartBB()
        {
            PK.ERROR.code_t retValue = PK.BB.set_status(m_BB.m_BBoard, PK.BB.status_t.ON);
            if (retValue != PK.ERROR.code_t.no_errors)
                throw new Exception("Bluittin Board Unable to Start");
        }

        /// <summary>
        /// The lists are only appended to, so entries from earlier calls stay in them. Each bool
        /// turns filling of its own list on or off.
        /// </summary>
        unsafe static public void GetModifiedEntity(ref ArrayList NewEnty, bool NeedNewEnty, ref ArrayList DeletedEnty, bool NeedDelEnty, ref ArrayList ChangedEnty, bool needchangdEnty)
        {
            int i = 0;
            int n_blist = 0;
            int* blist = null, clist = null;
            PK.ENTITY_t* entity_list = null;
            PK.BB.event_t* event_list = null;
            PK.CLASS_t* class_list = null;
            PK.BB.output_events(m_BB.m_BBoard, PK.LOGICAL_t.@true, &n_blist, &blist, &entity_list, &event_list, &class_list, &clist);

            // Index i describes one event: event_list[i] holds its kind and entity_list[i] holds
            // its entity.
            for (i = 0; i < n_blist; i++)
            {
                if (*(event_list + i) == PK.BB.event_t.ENTITY_CREATE)
                {
                    // Duplicates are skipped, and a created entity is kept only if it still exists
                    // and is a body, face or edge. An entity created and then deleted in the same
                    // batch therefore appears only in DeletedEnty.
                    if (NeedNewEnty && !NewEnty.Contains((int)*(entity_list + i)) && m_BB.IsValidEntity((int)*(entity_list + i)))
                    {
                        NewEnty.Add((int)*(entity_list + i));
                    }
                }
                if (*(event_list + i) == PK.BB.event_t.ENTITY_DELETE)
                {
                    // Deleted entities are not passed to IsValidEntity.
                    if (NeedDelEnty && !DeletedEnty.Contains((int)*(entity_list + i)))
                    {
                        DeletedEnty.Add((int)*(entity_list + i));
                    }
                }
                if (*(event_list + i) == PK.BB.event_t.ENTITY_CHANGE)
                {
                    if (needchangdEnty && !ChangedEnty.Contains((int)*(entity_list + i)) && m_BB.IsValidEntity((int)*(entity_list + i)))
                    {
                        ChangedEnty.Add((int)*(entity_list + i));
                    }
                }
            }
            // The returned arrays are freed only when at least one event was returned.
            if (n_blist != 0)
            {
                PK.MEMORY.free(blist);
                PK.MEMORY.free(entity_list);
                PK.MEMORY.free(event_list);
                PK.MEMORY.free(class_list);
                PK.MEMORY.free(clist);
            }
            return;
        }

        static public void CloseBB()
        {
            PK.BB.set_status(m_BB.m_BBoard, PK.BB.status_t.OFF);
        }

        /// <summary>
        /// Returns true only for a live entity of one of the three classes the board watches.
        /// </summary>
        unsafe private bool IsValidEntity(int entid)
        {
            PK.CLASS_t classType = PK.CLASS_t.body; ;
            {
                PK.LOGICAL_t IsValid = PK.LOGICAL_t.@false;
                PK.ENTITY.@is(entid, &IsValid);
                if (IsValid == PK.LOGICAL_t.@false)
                    return false;
            }
            PK.ENTITY.ask_class((PK.ENTITY_t)entid, &classType);
            if (classType == PK.CLASS_t.body || classType == PK.CLASS_t.FACE || classType == PK.CLASS_t.EDGE)
                return true;
            return false;
        }

        #region CoreProfileImplementation Methods

        public static unsafe bool IsBulletinBoardON()
        {
             PK.BB.status_t status = PK.BB.status_t.OFF;
            // Asks the kernel for the current status on each call instead of keeping a cached
            // flag.
            PK.BB.ask_status(m_BB.m_BBoard, &status);
            if (status == PK.BB.status_t.ON)
                return true;
            return false;
        }


        static public BulletinBoard BBClassVariable
        {
            // Replaces the shared instance without creating a board. Setting it to null lets
            // Initialize run again.
            set { m_BB = value; }
        }

        #endregion
    }
}
