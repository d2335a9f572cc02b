// Stand-in for the Parasolid kernel binding: the state of the stand-in kernel. A CAD kernel is not rebuilt here; the
// session keeps bodies, faces, loops, edges, vertices, their surfaces and curves, and attributes as plain records
// (Record), loads and saves them through the registered frustrum (PartFile), answers the topology queries from them,
// and renders faces from the facets stored with them. Modelling operations it cannot do answer unsupported_operation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    internal static unsafe class Kernel
    {
        public static bool Started;
        public static SESSION.frustrum_t? Frustrum;
        public static DELTA.frustrum_t? Delta;
        public static ERROR.handler_f_t ErrorHandler;
        public static MEMORY.alloc_f_t AllocFn;
        public static MEMORY.free_f_t FreeFn;
        public static double Precision = 1.0e-8;
        public static int CurrentPartition;

        private static Dictionary<int, Record> entities = new Dictionary<int, Record>();
        private static Dictionary<int, List<int>> owned = new Dictionary<int, List<int>>();
        private static Dictionary<int, Dictionary<int, Record>> marks = new Dictionary<int, Dictionary<int, Record>>();
        private static Dictionary<int, Board> boards = new Dictionary<int, Board>();
        private static int nextTag = 1;

        #region session
        public static ERROR.code_t Start()
        {
            if (Started)
                return Fail(ERROR.code_t.session_already_started);
            if (Frustrum.HasValue)
            {
                int ifail = 0;
                Frustrum.Value.fstart(&ifail);
                if (ifail != 0)
                    return Fail(ERROR.code_t.fru_error);
            }
            Clear();
            Started = true;
            CurrentPartition = Add(CLASS_t.partition, 0).Tag;
            foreach (string name in new[] { "SDL/TYSA_COLOUR", "SDL/TYSA_TRANSLUCENCY", "SDL/TYSA_NAME" })
                Add(CLASS_t.attdef, 0).Text = name;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t Stop()
        {
            if (!Started)
                return Fail(ERROR.code_t.session_not_started);
            if (Frustrum.HasValue)
            {
                int ifail = 0;
                Frustrum.Value.fstop(&ifail);
            }
            Clear();
            Started = false;
            return ERROR.code_t.no_errors;
        }

        /// <summary>Every session numbers its tags from 1, so the partition and the system attribute definitions it
        /// starts with get the same tags each time.</summary>
        private static void Clear()
        {
            entities.Clear();
            owned.Clear();
            marks.Clear();
            boards.Clear();
            CurrentPartition = 0;
            nextTag = 1;
        }

        /// <summary>Reports a failure to the registered error handler and hands the code back.</summary>
        public static ERROR.code_t Fail(ERROR.code_t code)
        {
            if (ErrorHandler != null)
            {
                ERROR.sf_t error = new ERROR.sf_t();
                error.code = code;
                ErrorHandler(&error);
            }
            return code;
        }
        #endregion

        #region records
        public static Record Get(int tag)
        {
            Record e;
            return Started && entities.TryGetValue(tag, out e) ? e : null;
        }

        /// <summary>The record of the tag when it is of the class or, for surface and curve, of a class under it.</summary>
        public static Record Get(int tag, CLASS_t cls)
        {
            Record e = Get(tag);
            if (e == null)
                return null;
            if (e.Class == cls || (cls == CLASS_t.surface && IsSurface(e.Class)) || (cls == CLASS_t.CURVE && IsCurve(e.Class)))
                return e;
            if (cls == CLASS_t.entity || (cls == CLASS_t.point && e.Class == CLASS_t.point))
                return e;
            return null;
        }

        public static bool IsSurface(CLASS_t cls)
        {
            return cls >= CLASS_t.surface && cls <= CLASS_t.spline;
        }

        public static bool IsCurve(CLASS_t cls)
        {
            return cls >= CLASS_t.CURVE && cls <= CLASS_t.polyline;
        }

        public static bool IsGeometry(CLASS_t cls)
        {
            return IsSurface(cls) || IsCurve(cls) || cls == CLASS_t.point;
        }

        public static bool IsTopology(CLASS_t cls)
        {
            return cls >= CLASS_t.assembly && cls <= CLASS_t.region;
        }

        public static Record Add(CLASS_t cls, int owner)
        {
            Record e = new Record();
            e.Tag = nextTag++;
            e.Class = cls;
            e.Owner = owner;
            bool shared = cls == CLASS_t.attdef || cls == CLASS_t.partition || cls == CLASS_t.mark || cls == CLASS_t.bb;
            e.Partition = shared ? 0 : CurrentPartition;
            Insert(e);
            Notify(e, BB.event_t.ENTITY_CREATE);
            return e;
        }

        /// <summary>Puts a record with its own tag into the session, as a restored or received record is.</summary>
        public static void Insert(Record e)
        {
            entities[e.Tag] = e;
            if (e.Tag >= nextTag)
                nextTag = e.Tag + 1;
            if (e.Owner != 0)
            {
                List<int> list;
                if (!owned.TryGetValue(e.Owner, out list))
                    owned[e.Owner] = list = new List<int>();
                list.Add(e.Tag);
            }
        }

        /// <summary>Hands the record to another owner (0: it stands alone).</summary>
        public static void SetOwner(Record e, int owner)
        {
            if (e.Owner != 0 && owned.ContainsKey(e.Owner))
                owned[e.Owner].Remove(e.Tag);
            e.Owner = owner;
            if (owner != 0)
            {
                List<int> list;
                if (!owned.TryGetValue(owner, out list))
                    owned[owner] = list = new List<int>();
                list.Add(e.Tag);
            }
        }

        /// <summary>Deletes the record and everything it owns: the faces, edges and vertices of a body, the loops
        /// and surface of a face, the attributes of any entity.</summary>
        public static void Delete(int tag)
        {
            Record e = Get(tag);
            if (e == null)
                return;
            foreach (int child in Owned(tag).ToList())
                Delete(child);
            owned.Remove(tag);
            if (e.Owner != 0 && owned.ContainsKey(e.Owner))
                owned[e.Owner].Remove(tag);
            entities.Remove(tag);
            Notify(e, BB.event_t.ENTITY_DELETE);
        }

        /// <summary>The records owned by the entity, in the order they were made.</summary>
        public static List<int> Owned(int tag)
        {
            List<int> list;
            return owned.TryGetValue(tag, out list) ? list : new List<int>();
        }

        public static List<Record> Owned(int tag, CLASS_t cls)
        {
            return Owned(tag).Select(t => Get(t)).Where(e => e != null && (e.Class == cls || (cls == CLASS_t.surface && IsSurface(e.Class)))).ToList();
        }

        /// <summary>The entity, all it owns, and what those own, in tag order.</summary>
        public static List<Record> Subtree(int tag)
        {
            List<Record> list = new List<Record>();
            Record e = Get(tag);
            if (e == null)
                return list;
            list.Add(e);
            foreach (int child in Owned(tag))
                list.AddRange(Subtree(child));
            if (e.Class == CLASS_t.assembly)
                foreach (int part in e.Links)
                    list.AddRange(Subtree(part));
            return list;
        }

        public static IEnumerable<Record> All()
        {
            return entities.Values;
        }

        /// <summary>Copies the entity with all it owns under new tags; links among the copied records follow them.</summary>
        public static Record Copy(int tag)
        {
            List<Record> source = Subtree(tag);
            Dictionary<int, int> map = new Dictionary<int, int>();
            foreach (Record e in source)
                map[e.Tag] = nextTag++;
            Record top = null;
            foreach (Record e in source)
            {
                Record c = e.Clone();
                c.Tag = map[e.Tag];
                c.Partition = CurrentPartition;
                if (map.ContainsKey(c.Owner))
                    c.Owner = map[c.Owner];
                else if (e.Tag == tag)
                    c.Owner = 0;
                if (map.ContainsKey(c.Geometry))
                    c.Geometry = map[c.Geometry];
                c.Links = c.Links.Select(l => map.ContainsKey(l) ? map[l] : l).ToList();
                Insert(c);
                Notify(c, BB.event_t.ENTITY_CREATE);
                if (e.Tag == tag)
                    top = c;
            }
            return top;
        }

        /// <summary>The body a face, loop, edge, vertex or region belongs to.</summary>
        public static Record BodyOf(Record e)
        {
            while (e != null && e.Class != CLASS_t.body)
                e = e.Owner == 0 ? null : Get(e.Owner);
            return e;
        }

        /// <summary>The faces whose loops use the edge.</summary>
        public static List<Record> FacesOfEdge(Record edge)
        {
            List<Record> faces = new List<Record>();
            Record body = BodyOf(edge);
            if (body == null)
                return faces;
            foreach (Record face in Owned(body.Tag, CLASS_t.FACE))
                foreach (int loop in face.Links)
                {
                    Record l = Get(loop);
                    if (l != null && l.Links.Contains(edge.Tag) && !faces.Contains(face))
                        faces.Add(face);
                }
            return faces;
        }

        public static List<Record> EdgesOfFace(Record face)
        {
            List<Record> edges = new List<Record>();
            foreach (int loop in face.Links)
            {
                Record l = Get(loop);
                if (l == null)
                    continue;
                foreach (int edge in l.Links)
                {
                    Record ed = Get(edge);
                    if (ed != null && !edges.Contains(ed))
                        edges.Add(ed);
                }
            }
            return edges;
        }
        #endregion

        #region marks
        public static int MakeMark()
        {
            Record mark = Add(CLASS_t.mark, 0);
            Dictionary<int, Record> snapshot = new Dictionary<int, Record>();
            foreach (Record e in entities.Values)
                snapshot[e.Tag] = e.Clone();
            marks[mark.Tag] = snapshot;
            return mark.Tag;
        }

        /// <summary>Puts every record back as it was when the mark was made; the marks themselves stay.</summary>
        public static bool GotoMark(int tag)
        {
            Dictionary<int, Record> snapshot;
            if (!marks.TryGetValue(tag, out snapshot))
                return false;
            List<Record> keep = entities.Values.Where(e => e.Class == CLASS_t.mark || e.Class == CLASS_t.bb).ToList();
            entities.Clear();
            owned.Clear();
            foreach (Record e in snapshot.Values)
                if (e.Class != CLASS_t.mark && e.Class != CLASS_t.bb)
                    Insert(e.Clone());
            foreach (Record e in keep)
                Insert(e);
            return true;
        }

        public static bool DeleteMark(int tag)
        {
            if (!marks.Remove(tag))
                return false;
            entities.Remove(tag);
            return true;
        }

        /// <summary>Replaces the records of a partition with the given ones (a partition mark being gone back to);
        /// partition marks and the partition itself stay. Counts the restored faces, edges and vertices that were
        /// not there.</summary>
        public static void ReplacePartition(int partition, List<Record> records, int[] counts)
        {
            HashSet<int> before = new HashSet<int>(entities.Values.Where(e => e.Partition == partition).Select(e => e.Tag));
            foreach (Record e in entities.Values.Where(e => e.Partition == partition && e.Class != CLASS_t.pmark && e.Class != CLASS_t.partition).ToList())
            {
                entities.Remove(e.Tag);
                owned.Remove(e.Tag);
                if (e.Owner != 0 && owned.ContainsKey(e.Owner))
                    owned[e.Owner].Remove(e.Tag);
            }
            foreach (Record e in records)
            {
                e.Partition = partition;
                Insert(e);
                if (!before.Contains(e.Tag))
                {
                    if (e.Class == CLASS_t.FACE) counts[0]++;
                    if (e.Class == CLASS_t.EDGE) counts[1]++;
                    if (e.Class == CLASS_t.vertex) counts[2]++;
                }
            }
        }
        #endregion

        #region bulletin boards
        public static Board Board(int tag)
        {
            Board b;
            return boards.TryGetValue(tag, out b) ? b : null;
        }

        public static int AddBoard(Board board)
        {
            Record e = Add(CLASS_t.bb, 0);
            boards[e.Tag] = board;
            return e.Tag;
        }

        /// <summary>Records the event on every board that is on and watches the class of the entity.</summary>
        public static void Notify(Record e, BB.event_t ev)
        {
            foreach (Board b in boards.Values)
                b.Record(e, ev);
        }

        /// <summary>Records that the entity (a body, face or edge whose geometry changed) was changed.</summary>
        public static void Changed(Record e)
        {
            Notify(e, BB.event_t.ENTITY_CHANGE);
        }
        #endregion

        #region memory
        /// <summary>An array handed to the caller, taken from the registered memory functions; the caller gives it
        /// back with MEMORY.free. An empty list gives null.</summary>
        public static T* Array<T>(IList<T> items) where T : unmanaged
        {
            if (items == null || items.Count == 0)
                return null;
            T* p = (T*)Allocate((ulong)(items.Count * sizeof(T)));
            for (int i = 0; i < items.Count; i++)
                p[i] = items[i];
            return p;
        }

        public static void* Allocate(ulong nBytes)
        {
            if (AllocFn != null)
                return AllocFn(nBytes);
            return Marshal.AllocHGlobal((IntPtr)(long)nBytes).ToPointer();
        }

        public static void Release(void* memory)
        {
            if (memory == null)
                return;
            if (FreeFn != null)
                FreeFn(memory);
            else
                Marshal.FreeHGlobal(new IntPtr(memory));
        }
        #endregion
    }
}
