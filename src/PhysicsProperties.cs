/*
 * Wraps a native set of per-object physics settings, and keeps no copy of the settings in managed
 * memory. Each get and set pair forwards to NeoSharpPINVOKE on the native object held in swigCPtr.
 * createConstraint, getConstraint and deleteConstraint reach a PhysicsConstraint kept on the
 * native side with these settings. Ownership works as in PhysicsConstraint: the public
 * constructors own, and later delete, their native object, while internally wrapped pointers
 * follow the flag they are given.
 */
using NeoSharp;
using System;
using System.Runtime.InteropServices;

public class PhysicsProperties : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable during native calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native object; cleared before the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal PhysicsProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public PhysicsProperties() : this(NeoSharpPINVOKE.new_PhysicsProperties__SWIG_0(), true) {
  }

  /// <summary>
  /// Makes an owned native copy; a null argument crosses as a zero handle, and native-side
  /// exceptions are rethrown below.
  /// </summary>
  public PhysicsProperties(PhysicsProperties physicsProperties) : this(NeoSharpPINVOKE.new_PhysicsProperties__SWIG_1(PhysicsProperties.getCPtr(physicsProperties)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(PhysicsProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhysicsProperties() {
    // The finalizer reuses Dispose, so an owned object that is never disposed is freed only when
    // the collector runs.
    Dispose();
  }

  public virtual void Dispose() {
    // Locking makes the ownership check and the delete atomic, so a repeated or concurrent Dispose
    // cannot free the object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NeoSharpPINVOKE.delete_PhysicsProperties(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public void deleteConstraint() {
    // Acts only on the native side: a PhysicsConstraint wrapper obtained earlier is neither
    // disposed nor zeroed here and still holds its old pointer.
    NeoSharpPINVOKE.PhysicsProperties_deleteConstraint(swigCPtr);
  }

  public PhysicsConstraint createConstraint() {
    IntPtr cPtr = NeoSharpPINVOKE.PhysicsProperties_createConstraint(swigCPtr);
    // The false flag means disposing the returned wrapper never deletes the native constraint; a
    // zero pointer gives null.
    PhysicsConstraint ret = (cPtr == IntPtr.Zero) ? null : new PhysicsConstraint(cPtr, false);
    return ret;
  }

  public PhysicsConstraint getConstraint() {
    IntPtr cPtr = NeoSharpPINVOKE.PhysicsProperties_getConstraint(swigCPtr);
    // A zero pointer gives null, so callers must test the result before reading any field.
    PhysicsConstraint ret = (cPtr == IntPtr.Zero) ? null : new PhysicsConstraint(cPtr, false);
    return ret;
  }

  public void setShapeId(uint shapeId) {
    NeoSharpPINVOKE.PhysicsProperties_setShapeId(swigCPtr, shapeId);
  }

  public uint getShapeId() {
    uint ret = NeoSharpPINVOKE.PhysicsProperties_getShapeId(swigCPtr);
    return ret;
  }

  public void setCollisionObjectId(uint collisionObjectId) {
    NeoSharpPINVOKE.PhysicsProperties_setCollisionObjectId(swigCPtr, collisionObjectId);
  }

  public uint getCollisionObjectId() {
    uint ret = NeoSharpPINVOKE.PhysicsProperties_getCollisionObjectId(swigCPtr);
    return ret;
  }

  public void setCollisionShape(COLLISION_SHAPE_TYPE collisionShape) {
    // The enum crosses as its underlying int value.
    NeoSharpPINVOKE.PhysicsProperties_setCollisionShape(swigCPtr, (int)collisionShape);
  }

  public COLLISION_SHAPE_TYPE getCollisionShape() {
    // The int is cast straight back, and C# does not check that it matches a named
    // COLLISION_SHAPE_TYPE member.
    COLLISION_SHAPE_TYPE ret = (COLLISION_SHAPE_TYPE)NeoSharpPINVOKE.PhysicsProperties_getCollisionShape(swigCPtr);
    return ret;
  }

  public void setGhost(bool ghost) {
    NeoSharpPINVOKE.PhysicsProperties_setGhost(swigCPtr, ghost);
  }

  public bool isGhost() {
    bool ret = NeoSharpPINVOKE.PhysicsProperties_isGhost(swigCPtr);
    return ret;
  }

  public void setMass(float mass) {
    NeoSharpPINVOKE.PhysicsProperties_setMass(swigCPtr, mass);
  }

  public float getMass() {
    float ret = NeoSharpPINVOKE.PhysicsProperties_getMass(swigCPtr);
    return ret;
  }

  public void setFriction(float friction) {
    NeoSharpPINVOKE.PhysicsProperties_setFriction(swigCPtr, friction);
  }

  public float getFriction() {
    float ret = NeoSharpPINVOKE.PhysicsProperties_getFriction(swigCPtr);
    return ret;
  }

  public void setRestitution(float restitution) {
    NeoSharpPINVOKE.PhysicsProperties_setRestitution(swigCPtr, restitution);
  }

  public float getRestitution() {
    float ret = NeoSharpPINVOKE.PhysicsProperties_getRestitution(swigCPtr);
    return ret;
  }

  public void setLinearDamping(float linearDamping) {
    NeoSharpPINVOKE.PhysicsProperties_setLinearDamping(swigCPtr, linearDamping);
  }

  public float getLinearDamping() {
    float ret = NeoSharpPINVOKE.PhysicsProperties_getLinearDamping(swigCPtr);
    return ret;
  }

  public void setAngularDamping(float angularDamping) {
    NeoSharpPINVOKE.PhysicsProperties_setAngularDamping(swigCPtr, angularDamping);
  }

  public float getAngularDamping() {
    float ret = NeoSharpPINVOKE.PhysicsProperties_getAngularDamping(swigCPtr);
    return ret;
  }

  public void setAngularFactor(float angularFactor) {
    NeoSharpPINVOKE.PhysicsProperties_setAngularFactor(swigCPtr, angularFactor);
  }

  public float getAngularFactor() {
    float ret = NeoSharpPINVOKE.PhysicsProperties_getAngularFactor(swigCPtr);
    return ret;
  }

  public void setLinearFactor(Vector3 linearFactor) {
    NeoSharpPINVOKE.PhysicsProperties_setLinearFactor(swigCPtr, Vector3.getCPtr(linearFactor));
    // The native side may record an exception while it reads the passed vector; the check rethrows
    // it here.
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vector3 getLinearFactor() {
    IntPtr cPtr = NeoSharpPINVOKE.PhysicsProperties_getLinearFactor(swigCPtr);
    // The returned Vector3 does not own the native memory it wraps and holds no reference to these
    // properties; a zero pointer gives null.
    Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
    return ret;
  }

}
