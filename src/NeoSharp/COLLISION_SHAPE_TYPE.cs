namespace NeoSharp
{
    /// <summary>
    /// Collision shape of an entity's physics properties, one per shape kind PhysicsContext creates.
    /// </summary>
    public enum COLLISION_SHAPE_TYPE
    {
        COLLISION_SHAPE_BOX,
        COLLISION_SHAPE_SPHERE,
        COLLISION_SHAPE_CONE,
        COLLISION_SHAPE_CAPSULE,
        COLLISION_SHAPE_CYLINDER,
        COLLISION_SHAPE_CONVEX_HULL,
        COLLISION_SHAPE_TRIANGLE_MESH
    }
}
