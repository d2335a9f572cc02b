namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// What a colour-pick id stands for: the entity, its tree node, its kind, and, once picked,
    /// the id read back and the depth under the cursor.
    /// </summary>
    public class PickEntityDetail
    {
        public PickEntityDetail(int entityId, int nodeId, int colorId, ENTITYTYPE entityType)
        {
            EntityId = entityId;
            NodeId = nodeId;
            ColorId = colorId;
            EntityType = entityType;
        }

        public int EntityId { get; set; }

        public int NodeId { get; set; }

        public int ColorId { get; set; }

        public ENTITYTYPE EntityType { get; set; }

        public uint PickedUniqueId { get; set; }

        public float EntityDepth { get; set; }
    }
}
