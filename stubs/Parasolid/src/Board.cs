// Stand-in for the Parasolid kernel binding: a bulletin board of the stand-in kernel, which records the creation,
// deletion and change of entities of the classes it was made for while it is switched on.
using System.Collections.Generic;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    internal sealed class Board
    {
        public HashSet<CLASS_t> Create = new HashSet<CLASS_t>();
        public HashSet<CLASS_t> Delete = new HashSet<CLASS_t>();
        public HashSet<CLASS_t> Change = new HashSet<CLASS_t>();
        public bool On;
        public List<int> Entities = new List<int>();
        public List<BB.event_t> Events = new List<BB.event_t>();
        public List<CLASS_t> Classes = new List<CLASS_t>();

        public void Record(Record e, BB.event_t ev)
        {
            if (!On)
                return;
            HashSet<CLASS_t> watched = ev == BB.event_t.ENTITY_CREATE ? Create : ev == BB.event_t.ENTITY_DELETE ? Delete : Change;
            if (!watched.Contains(e.Class))
                return;
            Entities.Add(e.Tag);
            Events.Add(ev);
            Classes.Add(e.Class);
        }
    }
}
