/*
 * Wraps a native entity object behind a HandleRef and forwards each operation to a NeoSharpPINVOKE
 * function, turning returned pointers into wrapper objects. The public constructors create a
 * native entity that this wrapper owns. Getters return wrappers marked as not owning their native
 * object, or null when the native call yields a null pointer. Dispose, called directly or from the
 * finalizer, deletes the native entity only while ownership is held and then runs Object3d's
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class OEntity : Object3d {
  /// <summary>
  /// Pointer to the native entity as this type, kept apart from the upcast pointer that Object3d
  /// receives; every method below passes it to the native side.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Object3d gets the pointer converted by OEntity_SWIGUpcast, while this class keeps the
  /// unconverted pointer for its own native calls; cMemoryOwn sets the inherited ownership flag
  /// that Dispose checks.
  /// </summary>
  internal OEntity(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.OEntity_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Builds a new native entity from the mesh reference and passes true, so this wrapper is
  /// responsible for deleting it.
  /// </summary>
  public OEntity(SWIGTYPE_p_Neo__MeshRef meshRef) : this(NeoSharpPINVOKE.new_OEntity__SWIG_0(SWIGTYPE_p_Neo__MeshRef.getCPtr(meshRef)), true) {
  }

  /// <summary>
  /// The native copy is owned by the new wrapper; a null argument reaches the native side as a null
  /// pointer, and any pending exception recorded during the copy is rethrown here.
  /// </summary>
  public OEntity(OEntity entity) : this(NeoSharpPINVOKE.new_OEntity__SWIG_1(OEntity.getCPtr(entity)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps null to a zero handle, so native calls get a null pointer instead of failing in managed
  /// code.
  /// </summary>
  internal static HandleRef getCPtr(OEntity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the native entity when Dispose was never called explicitly.
  /// </summary>
  ~OEntity() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless: the first call zeroes the handle, so later calls skip deletion,
  /// and the ownership flag is cleared before delete_OEntity runs. A non-owning wrapper only drops
  /// its handle and frees nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_OEntity(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so finalization is suppressed and the Object3d
      // part is disposed on every call.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null if the native call returns a null pointer, otherwise a wrapper built with
  /// ownership false, so it is not responsible for deleting the native physics properties.
  /// </summary>
  public PhysicsProperties enablePhysics(Scene scene) {
    IntPtr cPtr = NeoSharpPINVOKE.OEntity_enablePhysics__SWIG_0(swigCPtr, Scene.getCPtr(scene));
    PhysicsProperties ret = (cPtr == IntPtr.Zero) ? null : new PhysicsProperties(cPtr, false);
    return ret;
  }

  public PhysicsProperties enablePhysics() {
    IntPtr cPtr = NeoSharpPINVOKE.OEntity_enablePhysics__SWIG_1(swigCPtr);
    PhysicsProperties ret = (cPtr == IntPtr.Zero) ? null : new PhysicsProperties(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A null argument is sent as a null pointer through getCPtr; what that means is decided
  /// natively.
  /// </summary>
  public bool isColliding(OEntity entity) {
    bool ret = NeoSharpPINVOKE.OEntity_isColliding__SWIG_0(swigCPtr, OEntity.getCPtr(entity));
    return ret;
  }

  public bool isColliding() {
    bool ret = NeoSharpPINVOKE.OEntity_isColliding__SWIG_1(swigCPtr);
    return ret;
  }

  public void enableOccluder(bool value) {
    NeoSharpPINVOKE.OEntity_enableOccluder(swigCPtr, value);
  }

  public bool isOccluder() {
    bool ret = NeoSharpPINVOKE.OEntity_isOccluder(swigCPtr);
    return ret;
  }

  public override int getType() {
    int ret = NeoSharpPINVOKE.OEntity_getType(swigCPtr);
    return ret;
  }

  public override void setActive(bool active) {
    NeoSharpPINVOKE.OEntity_setActive(swigCPtr, active);
  }

  public void setInvisible(bool invisible) {
    NeoSharpPINVOKE.OEntity_setInvisible(swigCPtr, invisible);
  }

  public bool isInvisible() {
    bool ret = NeoSharpPINVOKE.OEntity_isInvisible(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned Mesh wrapper does not own the native mesh; null when the entity has no mesh
  /// pointer.
  /// </summary>
  public Mesh getMesh() {
    IntPtr cPtr = NeoSharpPINVOKE.OEntity_getMesh(swigCPtr);
    Mesh ret = (cPtr == IntPtr.Zero) ? null : new Mesh(cPtr, false);
    return ret;
  }

  public void setMeshRef(SWIGTYPE_p_Neo__MeshRef meshRef) {
    NeoSharpPINVOKE.OEntity_setMeshRef(swigCPtr, SWIGTYPE_p_Neo__MeshRef.getCPtr(meshRef));
  }

  public SWIGTYPE_p_Neo__MeshRef getMeshRef() {
    IntPtr cPtr = NeoSharpPINVOKE.OEntity_getMeshRef(swigCPtr);
    SWIGTYPE_p_Neo__MeshRef ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Neo__MeshRef(cPtr, false);
    return ret;
  }

  public void changeAnimation(uint animationId) {
    NeoSharpPINVOKE.OEntity_changeAnimation(swigCPtr, animationId);
  }

  public bool isAnimationOver() {
    bool ret = NeoSharpPINVOKE.OEntity_isAnimationOver(swigCPtr);
    return ret;
  }

  public void setAnimationSpeed(float animationSpeed) {
    NeoSharpPINVOKE.OEntity_setAnimationSpeed(swigCPtr, animationSpeed);
  }

  public void setCurrentFrame(float currentFrame) {
    NeoSharpPINVOKE.OEntity_setCurrentFrame(swigCPtr, currentFrame);
  }

  public uint getAnimationId() {
    uint ret = NeoSharpPINVOKE.OEntity_getAnimationId(swigCPtr);
    return ret;
  }

  public float getAnimationSpeed() {
    float ret = NeoSharpPINVOKE.OEntity_getAnimationSpeed(swigCPtr);
    return ret;
  }

  public float getCurrentFrame() {
    float ret = NeoSharpPINVOKE.OEntity_getCurrentFrame(swigCPtr);
    return ret;
  }

  public void deletePhysicsProperties() {
    NeoSharpPINVOKE.OEntity_deletePhysicsProperties(swigCPtr);
  }

  /// <summary>
  /// Same null and ownership handling as getPhysicsProperties: the entity side keeps responsibility
  /// for the created object.
  /// </summary>
  public PhysicsProperties createPhysicsProperties() {
    IntPtr cPtr = NeoSharpPINVOKE.OEntity_createPhysicsProperties(swigCPtr);
    PhysicsProperties ret = (cPtr == IntPtr.Zero) ? null : new PhysicsProperties(cPtr, false);
    return ret;
  }

  public PhysicsProperties getPhysicsProperties() {
    IntPtr cPtr = NeoSharpPINVOKE.OEntity_getPhysicsProperties(swigCPtr);
    PhysicsProperties ret = (cPtr == IntPtr.Zero) ? null : new PhysicsProperties(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_Box3d getBoundingBox() {
    IntPtr cPtr = NeoSharpPINVOKE.OEntity_getBoundingBox(swigCPtr);
    SWIGTYPE_p_Box3d ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Box3d(cPtr, false);
    return ret;
  }

  public bool hasShadow() {
    bool ret = NeoSharpPINVOKE.OEntity_hasShadow(swigCPtr);
    return ret;
  }

  public void enableShadow(bool shadow) {
    NeoSharpPINVOKE.OEntity_enableShadow(swigCPtr, shadow);
  }

  public override void update() {
    NeoSharpPINVOKE.OEntity_update(swigCPtr);
  }

  /// <summary>
  /// A null camera reaches the native side as a null pointer through OCamera.getCPtr.
  /// </summary>
  public override void updateVisibility(OCamera camera) {
    NeoSharpPINVOKE.OEntity_updateVisibility(swigCPtr, OCamera.getCPtr(camera));
  }
}
