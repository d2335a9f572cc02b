// Stand-in for the Parasolid kernel binding: what every entity answers, and copying and deleting entities.
using System.Linq;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public static unsafe class ENTITY
    {
        public static ERROR.code_t @is(ENTITY_t entity, LOGICAL_t* is_entity)
        {
            *is_entity = (LOGICAL_t)(Kernel.Get(entity.Value) != null);
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t ask_class(ENTITY_t entity, CLASS_t* cls)
        {
            Record e = Kernel.Get(entity.Value);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            *cls = e.Class;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t is_geom(ENTITY_t entity, LOGICAL_t* is_geom)
        {
            Record e = Kernel.Get(entity.Value);
            *is_geom = (LOGICAL_t)(e != null && Kernel.IsGeometry(e.Class));
            return ERROR.code_t.no_errors;
        }

        /// <summary>The first attribute of the definition on the entity, or the null tag when it has none.</summary>
        public static ERROR.code_t ask_first_attrib(ENTITY_t entity, ATTDEF_t attdef, ATTRIB_t* attrib)
        {
            *attrib = ATTRIB_t.@null;
            if (Kernel.Get(entity.Value) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            Record found = Kernel.Owned(entity.Value, CLASS_t.attrib).FirstOrDefault(a => a.Geometry == attdef.Value);
            if (found != null)
                *attrib = found.Tag;
            return ERROR.code_t.no_errors;
        }

        public static ERROR.code_t delete_attribs(ENTITY_t entity, ATTDEF_t attdef, int* n_deleted)
        {
            *n_deleted = 0;
            if (Kernel.Get(entity.Value) == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            foreach (Record a in Kernel.Owned(entity.Value, CLASS_t.attrib).Where(a => a.Geometry == attdef.Value).ToList())
            {
                Kernel.Delete(a.Tag);
                (*n_deleted)++;
            }
            return ERROR.code_t.no_errors;
        }

        /// <summary>Copies a body, an assembly or a piece of geometry with everything it owns.</summary>
        public static ERROR.code_t copy(ENTITY_t entity, ENTITY_t* copy)
        {
            Record e = Kernel.Get(entity.Value);
            if (e == null)
                return Kernel.Fail(ERROR.code_t.bad_tag);
            if (e.Class != CLASS_t.body && e.Class != CLASS_t.assembly && !Kernel.IsGeometry(e.Class))
                return Kernel.Fail(ERROR.code_t.wrong_class);
            *copy = Kernel.Copy(e.Tag).Tag;
            return ERROR.code_t.no_errors;
        }

        /// <summary>Deletes the entities with all they own; an edge deleted from a body leaves the loops that used it,
        /// and a wire body left without edges goes too.</summary>
        public static ERROR.code_t delete(int n_entities, ENTITY_t* entities)
        {
            for (int i = 0; i < n_entities; i++)
                if (Kernel.Get(entities[i].Value) == null)
                    return Kernel.Fail(ERROR.code_t.bad_tag);
            for (int i = 0; i < n_entities; i++)
            {
                Record e = Kernel.Get(entities[i].Value);
                if (e == null)
                    continue;
                if (e.Class == CLASS_t.EDGE)
                    foreach (Record loop in Kernel.All().Where(l => l.Class == CLASS_t.loop && l.Links.Contains(e.Tag)))
                        loop.Links.Remove(e.Tag);
                Record body = e.Class == CLASS_t.body ? null : Kernel.BodyOf(e);
                Kernel.Delete(e.Tag);
                if (body == null)
                    continue;
                if (body.Kind == (int)BODY.type_t.wire && Kernel.Owned(body.Tag, CLASS_t.EDGE).Count == 0)
                    Kernel.Delete(body.Tag);
                else
                    Kernel.Changed(body);
            }
            return ERROR.code_t.no_errors;
        }
    }
}
