// Stand-in for the Parasolid kernel binding: bulletin boards, which record what was created, deleted and changed.
using System.Collections.Generic;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class BB
    {
        public enum status_t
        {
            OFF = 0,
            ON = 1
        }

        public enum event_t
        {
            ENTITY_CREATE = 1,
            ENTITY_DELETE = 2,
            ENTITY_CHANGE = 3
        }

        public static ERROR.code_t create(BB_sf_t* data, BB_t* bb)
        {
            *bb = BB_t.@null;
            if (!Kernel.Started)
                return Kernel.Fail(ERROR.code_t.session_not_started);
            Board board = new Board();
            for (int i = 0; i < data->create.length; i++) board.Create.Add(data->create.array[i]);
            for (int i = 0; i < data->deleet.length; i++) board.Delete.Add(data->deleet.array[i]);
            for (int i = 0; i < data->change.length; i++) board.Change.Add(data->change.array[i]);
            *bb = Kernel.AddBoard(board);
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t set_status(BB_t bb, status_t status)
        {
            Board board = Kernel.Board(bb.Value);
            if (board == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            board.On = status == status_t.ON;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_status(BB_t bb, status_t* status)
        {
            Board board = Kernel.Board(bb.Value);
            if (board == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *status = board.On ? status_t.ON : status_t.OFF;
            return ERROR.code_t.no_errors;
        }

        /// <summary>The recorded events in order: for each, the entity, what happened and its class (blist and
        /// clist hold the index of each event); empty clears the board.</summary>
        public static ERROR.code_t output_events(BB_t bb, LOGICAL_t empty, int* n_events, int** blist, ENTITY_t** entities, event_t** events, CLASS_t** classes, int** clist)
        {
            *n_events = 0;
            *blist = null;
            *entities = null;
            *events = null;
            *classes = null;
            *clist = null;
            Board board = Kernel.Board(bb.Value);
            if (board == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            int n = board.Entities.Count;
            List<int> order = new List<int>();
            List<ENTITY_t> tags = new List<ENTITY_t>();
            for (int i = 0; i < n; i++)
            {
                order.Add(i);
                tags.Add(board.Entities[i]);
            }
            *n_events = n;
            *blist = Kernel.Array(order);
            *entities = Kernel.Array(tags);
            *events = Kernel.Array(board.Events);
            *classes = Kernel.Array(board.Classes);
            *clist = Kernel.Array(order);
            if ((bool)empty)
            {
                board.Entities.Clear();
                board.Events.Clear();
                board.Classes.Clear();
            }
            return ERROR.code_t.no_errors;
        }
    }
}
