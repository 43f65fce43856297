/*
 * Drives a native physics world through NeoSharpPINVOKE, and stores nothing on the managed side
 * except the native handle and an ownership flag. Each method passes the handle in swigCPtr and
 * its own arguments to one native entry point. Objects, shapes and constraints are named by
 * unsigned ids. The calls that create or delete them take the id as a SWIGTYPE_p_unsigned_int
 * wrapper, while the calls that act on an existing one take it by value. Getters that return void
 * can hand results back only through the Vector3 or Quaternion objects passed to them. A
 * pending-exception check after some calls rethrows any error the native side recorded.
 */
using NeoSharp;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Handle to a native physics world. The public constructor makes a world this wrapper owns; other
/// instances come from native pointers, with the ownership given there.
/// </summary>
public class PhysicsContext : IDisposable {
  /// <summary>
  /// Keeps this wrapper reachable for as long as a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native world; cleared before the delete so a repeat call
  /// does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal PhysicsContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public PhysicsContext() : this(NeoSharpPINVOKE.new_PhysicsContext(), true) {
  }

  internal static HandleRef getCPtr(PhysicsContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhysicsContext() {
    // The finalizer reuses Dispose, so an owned world that was never disposed is still deleted,
    // but only when the garbage collector gets to it.
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes the check and the delete one step, so two threads cannot both delete the
    // world.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NeoSharpPINVOKE.delete_PhysicsContext(swigCPtr);
      }
      // Zeroing the handle even without ownership means later calls pass a zero pointer rather
      // than one to a deleted world.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public virtual void init(Vector3 worldMin, Vector3 worldMax) {
    // Both bounds cross as handles to the caller's Vector3 objects, and the check below rethrows
    // any exception the native side recorded.
    NeoSharpPINVOKE.PhysicsContext_init(swigCPtr, Vector3.getCPtr(worldMin), Vector3.getCPtr(worldMax));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clear() {
    NeoSharpPINVOKE.PhysicsContext_clear(swigCPtr);
  }

  public virtual void setSimulationQuality(uint quality) {
    NeoSharpPINVOKE.PhysicsContext_setSimulationQuality(swigCPtr, quality);
  }

  public virtual void updateSimulation() {
    // No time step crosses from managed code; only the world handle is passed.
    NeoSharpPINVOKE.PhysicsContext_updateSimulation(swigCPtr);
  }

  public virtual void setWorldGravity(Vector3 gravity) {
    NeoSharpPINVOKE.PhysicsContext_setWorldGravity(swigCPtr, Vector3.getCPtr(gravity));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// objectId crosses as a pointer wrapper, unlike the plain ids taken by activateObject and the
  /// setObject calls.
  /// </summary>
  public virtual void createGhost(SWIGTYPE_p_unsigned_int objectId, uint shapeId, Vector3 position, Quaternion rotation) {
    NeoSharpPINVOKE.PhysicsContext_createGhost(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(objectId), shapeId, Vector3.getCPtr(position), Quaternion.getCPtr(rotation));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same forwarding as createGhost, with mass passed on unchanged as a float.
  /// </summary>
  public virtual void createRigidBody(SWIGTYPE_p_unsigned_int objectId, uint shapeId, Vector3 position, Quaternion rotation, float mass) {
    NeoSharpPINVOKE.PhysicsContext_createRigidBody(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(objectId), shapeId, Vector3.getCPtr(position), Quaternion.getCPtr(rotation), mass);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void activateObject(uint objectId) {
    NeoSharpPINVOKE.PhysicsContext_activateObject(swigCPtr, objectId);
  }

  public virtual void deactivateObject(uint objectId) {
    NeoSharpPINVOKE.PhysicsContext_deactivateObject(swigCPtr, objectId);
  }

  /// <summary>
  /// Takes the pointer wrapper like the create calls, not the plain id used by the per-object
  /// setters.
  /// </summary>
  public virtual void deleteObject(SWIGTYPE_p_unsigned_int objectId) {
    NeoSharpPINVOKE.PhysicsContext_deleteObject(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(objectId));
  }

  public virtual void enableObjectKinematic(uint objectId) {
    NeoSharpPINVOKE.PhysicsContext_enableObjectKinematic(swigCPtr, objectId);
  }

  public virtual void disableObjectKinematic(uint objectId) {
    NeoSharpPINVOKE.PhysicsContext_disableObjectKinematic(swigCPtr, objectId);
  }

  public virtual void setObjectShape(uint objectId, uint shapeId) {
    NeoSharpPINVOKE.PhysicsContext_setObjectShape(swigCPtr, objectId, shapeId);
  }

  public virtual void setObjectMass(uint objectId, float mass) {
    NeoSharpPINVOKE.PhysicsContext_setObjectMass(swigCPtr, objectId, mass);
  }

  public virtual void setObjectRestitution(uint objectId, float restitution) {
    NeoSharpPINVOKE.PhysicsContext_setObjectRestitution(swigCPtr, objectId, restitution);
  }

  public virtual void setObjectFriction(uint objectId, float friction) {
    NeoSharpPINVOKE.PhysicsContext_setObjectFriction(swigCPtr, objectId, friction);
  }

  public virtual void setObjectLinearFactor(uint objectId, Vector3 linearFactor) {
    NeoSharpPINVOKE.PhysicsContext_setObjectLinearFactor(swigCPtr, objectId, Vector3.getCPtr(linearFactor));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setObjectAngularFactor(uint objectId, float angularFactor) {
    NeoSharpPINVOKE.PhysicsContext_setObjectAngularFactor(swigCPtr, objectId, angularFactor);
  }

  public virtual void setObjectDamping(uint objectId, float linearDamping, float angularDamping) {
    NeoSharpPINVOKE.PhysicsContext_setObjectDamping(swigCPtr, objectId, linearDamping, angularDamping);
  }

  public virtual void setObjectTransform(uint objectId, Vector3 position, Quaternion rotation) {
    NeoSharpPINVOKE.PhysicsContext_setObjectTransform(swigCPtr, objectId, Vector3.getCPtr(position), Quaternion.getCPtr(rotation));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void getObjectTransform(uint objectId, Vector3 position, Quaternion rotation) {
    // The method returns nothing, so position and rotation can come back only through the caller's
    // Vector3 and Quaternion; unlike setObjectTransform, no pending-exception check follows this
    // call.
    NeoSharpPINVOKE.PhysicsContext_getObjectTransform(swigCPtr, objectId, Vector3.getCPtr(position), Quaternion.getCPtr(rotation));
  }

  public virtual void setObjectUserPointer(uint objectId, SWIGTYPE_p_void userPointer) {
    NeoSharpPINVOKE.PhysicsContext_setObjectUserPointer(swigCPtr, objectId, SWIGTYPE_p_void.getCPtr(userPointer));
  }

  public virtual SWIGTYPE_p_void getObjectUserPointer(uint objectId) {
    IntPtr cPtr = NeoSharpPINVOKE.PhysicsContext_getObjectUserPointer(swigCPtr, objectId);
    // The false flag leaves the pointed-to memory unowned by the wrapper, and a zero pointer gives
    // null.
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public virtual void addCentralForce(uint objectId, Vector3 force) {
    NeoSharpPINVOKE.PhysicsContext_addCentralForce(swigCPtr, objectId, Vector3.getCPtr(force));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void getCentralForce(uint objectId, Vector3 force) {
    // Like getObjectTransform, the result can arrive only in the passed Vector3, and there is no
    // exception check.
    NeoSharpPINVOKE.PhysicsContext_getCentralForce(swigCPtr, objectId, Vector3.getCPtr(force));
  }

  public virtual void addTorque(uint objectId, Vector3 torque) {
    NeoSharpPINVOKE.PhysicsContext_addTorque(swigCPtr, objectId, Vector3.getCPtr(torque));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void getTorque(uint objectId, Vector3 torque) {
    NeoSharpPINVOKE.PhysicsContext_getTorque(swigCPtr, objectId, Vector3.getCPtr(torque));
  }

  public virtual void clearForces(uint objectId) {
    NeoSharpPINVOKE.PhysicsContext_clearForces(swigCPtr, objectId);
  }

  /// <summary>
  /// The three isObjectInCollision overloads call separate native entry points, passing the
  /// collision list and its size only when they are given. The int result is returned unchanged.
  /// </summary>
  public virtual int isObjectInCollision(uint objectId, SWIGTYPE_p_unsigned_int collisionList, uint size) {
    int ret = NeoSharpPINVOKE.PhysicsContext_isObjectInCollision__SWIG_0(swigCPtr, objectId, SWIGTYPE_p_unsigned_int.getCPtr(collisionList), size);
    return ret;
  }

  public virtual int isObjectInCollision(uint objectId, SWIGTYPE_p_unsigned_int collisionList) {
    int ret = NeoSharpPINVOKE.PhysicsContext_isObjectInCollision__SWIG_1(swigCPtr, objectId, SWIGTYPE_p_unsigned_int.getCPtr(collisionList));
    return ret;
  }

  public virtual int isObjectInCollision(uint objectId) {
    int ret = NeoSharpPINVOKE.PhysicsContext_isObjectInCollision__SWIG_2(swigCPtr, objectId);
    return ret;
  }

  public virtual bool isObjectsCollision(uint object1Id, uint object2Id) {
    bool ret = NeoSharpPINVOKE.PhysicsContext_isObjectsCollision(swigCPtr, object1Id, object2Id);
    return ret;
  }

  /// <summary>
  /// Each following isRayHit overload drops one more output argument from the end: normal, then
  /// point, then objectId. Each calls its own native entry point, so callers supply only the hit
  /// data they want, and every one rethrows native-side exceptions.
  /// </summary>
  public virtual bool isRayHit(Vector3 start, Vector3 end, SWIGTYPE_p_unsigned_int objectId, Vector3 point, Vector3 normal) {
    bool ret = NeoSharpPINVOKE.PhysicsContext_isRayHit__SWIG_0(swigCPtr, Vector3.getCPtr(start), Vector3.getCPtr(end), SWIGTYPE_p_unsigned_int.getCPtr(objectId), Vector3.getCPtr(point), Vector3.getCPtr(normal));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isRayHit(Vector3 start, Vector3 end, SWIGTYPE_p_unsigned_int objectId, Vector3 point) {
    bool ret = NeoSharpPINVOKE.PhysicsContext_isRayHit__SWIG_1(swigCPtr, Vector3.getCPtr(start), Vector3.getCPtr(end), SWIGTYPE_p_unsigned_int.getCPtr(objectId), Vector3.getCPtr(point));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isRayHit(Vector3 start, Vector3 end, SWIGTYPE_p_unsigned_int objectId) {
    bool ret = NeoSharpPINVOKE.PhysicsContext_isRayHit__SWIG_2(swigCPtr, Vector3.getCPtr(start), Vector3.getCPtr(end), SWIGTYPE_p_unsigned_int.getCPtr(objectId));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isRayHit(Vector3 start, Vector3 end) {
    bool ret = NeoSharpPINVOKE.PhysicsContext_isRayHit__SWIG_3(swigCPtr, Vector3.getCPtr(start), Vector3.getCPtr(end));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void createMultiShape(SWIGTYPE_p_unsigned_int shapeId) {
    NeoSharpPINVOKE.PhysicsContext_createMultiShape(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId));
  }

  public virtual void createBoxShape(SWIGTYPE_p_unsigned_int shapeId, Vector3 scale) {
    NeoSharpPINVOKE.PhysicsContext_createBoxShape(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), Vector3.getCPtr(scale));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void createSphereShape(SWIGTYPE_p_unsigned_int shapeId, float radius) {
    NeoSharpPINVOKE.PhysicsContext_createSphereShape(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), radius);
  }

  public virtual void createConeShape(SWIGTYPE_p_unsigned_int shapeId, float radius, float height) {
    NeoSharpPINVOKE.PhysicsContext_createConeShape(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), radius, height);
  }

  public virtual void createCapsuleShape(SWIGTYPE_p_unsigned_int shapeId, float radius, float height) {
    NeoSharpPINVOKE.PhysicsContext_createCapsuleShape(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), radius, height);
  }

  public virtual void createCylinderShape(SWIGTYPE_p_unsigned_int shapeId, float radius, float height) {
    NeoSharpPINVOKE.PhysicsContext_createCylinderShape(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), radius, height);
  }

  /// <summary>
  /// Both convex hull overloads pass vertices as a single Vector3 handle together with the count
  /// verticesNumber; this one adds a trailing scale.
  /// </summary>
  public virtual void createConvexHullShape(SWIGTYPE_p_unsigned_int shapeId, Vector3 vertices, uint verticesNumber, Vector3 scale) {
    NeoSharpPINVOKE.PhysicsContext_createConvexHullShape__SWIG_0(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), Vector3.getCPtr(vertices), verticesNumber, Vector3.getCPtr(scale));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void createConvexHullShape(SWIGTYPE_p_unsigned_int shapeId, Vector3 vertices, uint verticesNumber) {
    // Without scale a different native entry point is used, and no pending-exception check follows
    // it.
    NeoSharpPINVOKE.PhysicsContext_createConvexHullShape__SWIG_1(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), Vector3.getCPtr(vertices), verticesNumber);
  }

  public virtual void createTriangleMeshShape(SWIGTYPE_p_unsigned_int shapeId, Vector3 vertices, uint verticesNumber, SWIGTYPE_p_void indices, uint indicesNumber, VAR_TYPES indicesType, Vector3 scale) {
    // indices is an untyped pointer wrapper, and indicesType crosses as its int enum value beside
    // the count indicesNumber.
    NeoSharpPINVOKE.PhysicsContext_createTriangleMeshShape__SWIG_0(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), Vector3.getCPtr(vertices), verticesNumber, SWIGTYPE_p_void.getCPtr(indices), indicesNumber, (int)indicesType, Vector3.getCPtr(scale));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void createTriangleMeshShape(SWIGTYPE_p_unsigned_int shapeId, Vector3 vertices, uint verticesNumber, SWIGTYPE_p_void indices, uint indicesNumber, VAR_TYPES indicesType) {
    NeoSharpPINVOKE.PhysicsContext_createTriangleMeshShape__SWIG_1(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId), Vector3.getCPtr(vertices), verticesNumber, SWIGTYPE_p_void.getCPtr(indices), indicesNumber, (int)indicesType);
  }

  public virtual void deleteShape(SWIGTYPE_p_unsigned_int shapeId) {
    NeoSharpPINVOKE.PhysicsContext_deleteShape(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(shapeId));
  }

  public virtual void addChildShape(uint multiShapeId, uint shapeId, Vector3 position, Quaternion rotation) {
    // Both shape ids are plain values here, while the child's position and rotation cross as
    // handles.
    NeoSharpPINVOKE.PhysicsContext_addChildShape(swigCPtr, multiShapeId, shapeId, Vector3.getCPtr(position), Quaternion.getCPtr(rotation));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void createConstraint(SWIGTYPE_p_unsigned_int constraintId, uint parentObjectId, uint objectId, Vector3 pivot, bool disableParentCollision) {
    // The new constraint's id crosses as a pointer wrapper; setLinearLimit and setAngularLimit
    // below take that id by value.
    NeoSharpPINVOKE.PhysicsContext_createConstraint(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(constraintId), parentObjectId, objectId, Vector3.getCPtr(pivot), disableParentCollision);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setLinearLimit(uint constraintId, Vector3 lower, Vector3 upper) {
    NeoSharpPINVOKE.PhysicsContext_setLinearLimit(swigCPtr, constraintId, Vector3.getCPtr(lower), Vector3.getCPtr(upper));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setAngularLimit(uint constraintId, Vector3 lower, Vector3 upper) {
    NeoSharpPINVOKE.PhysicsContext_setAngularLimit(swigCPtr, constraintId, Vector3.getCPtr(lower), Vector3.getCPtr(upper));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void deleteConstraint(SWIGTYPE_p_unsigned_int constraintId) {
    // Deletion takes the pointer wrapper, matching createConstraint.
    NeoSharpPINVOKE.PhysicsContext_deleteConstraint(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(constraintId));
  }

}
