/// <summary>
/// Wraps a native 3D scene object so managed code can drive its transform, parent/child links,
/// behaviors, activity, visibility, name, id and type through NeoSharpPINVOKE calls. Each instance
/// holds a native handle and a flag saying whether this wrapper owns that memory, and Dispose frees
/// the native object only when the flag is set. Methods that pass wrapped arguments check the
/// pending-exception slot right after the native call and rethrow from there. Objects handed back
/// by pointer (parent, child, matrix, behavior) come back as non-owning wrappers, or null for a
/// zero pointer. Values built fresh (vectors, quaternions, attributes) come back as owning
/// wrappers.
/// </summary>
public class Object3d : System.IDisposable {
  /// <summary>
  /// Native handle passed to every call. The HandleRef keeps this wrapper reachable for the length
  /// of each P/Invoke, and Dispose resets it to zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only for objects made by the public constructors. It is false for wrappers made from
  /// borrowed pointers, such as those from getParent and getChild.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without copying it. The caller decides ownership: pass true only
  /// when this wrapper must delete the native object.
  /// </summary>
  internal Object3d(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public Object3d() : this(NeoSharpPINVOKE.new_Object3d__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor. The native copy is owned by the new wrapper, and any pending native
  /// exception is rethrown after the wrapper already holds the copy.
  /// </summary>
  public Object3d(Object3d arg0) : this(NeoSharpPINVOKE.new_Object3d__SWIG_1(Object3d.getCPtr(arg0)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Object3d obj) {
    // A null wrapper becomes a zero handle rather than an exception, so null arguments reach
    // native code as null pointers.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~Object3d() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps two concurrent Dispose calls from both passing the handle check and deleting
    // twice.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        // Ownership is cleared before the delete, so a repeated Dispose cannot free the same
        // native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Object3d(swigCPtr);
        }
        // The handle is zeroed for both owning and borrowed wrappers. For a borrowed wrapper the
        // native object itself stays alive.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      // Called even when the handle was already zero, so a second Dispose is harmless.
      System.GC.SuppressFinalize(this);
    }
  }

  public void updateMatrix() {
    NeoSharpPINVOKE.Object3d_updateMatrix(swigCPtr);
  }

  public void computeLocalMatrix() {
    NeoSharpPINVOKE.Object3d_computeLocalMatrix(swigCPtr);
  }

  public Matrix4x4 getMatrix() {
    nint cPtr = NeoSharpPINVOKE.Object3d_getMatrix(swigCPtr);
    // The matrix wrapper does not own its native data, so disposing it never frees anything; a
    // zero pointer gives null.
    return (cPtr == System.IntPtr.Zero) ? null : new Matrix4x4(cPtr, false);
  }

  public void unlinkChildren() {
    NeoSharpPINVOKE.Object3d_unlinkChildren(swigCPtr);
  }

  public void computeChildrenMatrices() {
    NeoSharpPINVOKE.Object3d_computeChildrenMatrices(swigCPtr);
  }

  public void setAttribute(string name, SWIGTYPE_p_NeoVariable variable) {
    NeoSharpPINVOKE.Object3d_setAttribute(swigCPtr, name, SWIGTYPE_p_NeoVariable.getCPtr(variable));
    // Any error recorded by the native side during the call surfaces here as a managed exception.
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_NeoVariable getAttribute(string name) {
    // The result owns its native value, and unlike setAttribute this method has no
    // pending-exception check.
    SWIGTYPE_p_NeoVariable ret = new SWIGTYPE_p_NeoVariable(NeoSharpPINVOKE.Object3d_getAttribute(swigCPtr, name), true);
    return ret;
  }

  public Vector3 getUniformRotatedVector(Vector3 vector) {
    // The argument is passed by handle; the returned vector is a new wrapper that owns its native
    // result.
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getUniformRotatedVector(swigCPtr, Vector3.getCPtr(vector)), true);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vector3 getInverseRotatedVector(Vector3 vector) {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getInverseRotatedVector(swigCPtr, Vector3.getCPtr(vector)), true);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vector3 getRotatedVector(Vector3 vector) {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getRotatedVector(swigCPtr, Vector3.getCPtr(vector)), true);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vector3 getInversePosition(Vector3 position) {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getInversePosition(swigCPtr, Vector3.getCPtr(position)), true);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vector3 getTransformedVector(Vector3 vector) {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getTransformedVector(swigCPtr, Vector3.getCPtr(vector)), true);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPosition(Vector3 position) {
    NeoSharpPINVOKE.Object3d_setPosition(swigCPtr, Vector3.getCPtr(position));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Explicit local flag; this overload uses a different native entry point from the one-argument
  /// form.
  /// </summary>
  public void translate(Vector3 vec, bool local) {
    NeoSharpPINVOKE.Object3d_translate__SWIG_0(swigCPtr, Vector3.getCPtr(vec), local);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Leaves the local/global choice to the native one-argument overload.
  /// </summary>
  public void translate(Vector3 vec) {
    NeoSharpPINVOKE.Object3d_translate__SWIG_1(swigCPtr, Vector3.getCPtr(vec));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// angle is passed through unchanged as a float, and local selects the native overload that takes
  /// it.
  /// </summary>
  public void rotate(Vector3 axis, float angle, bool local) {
    NeoSharpPINVOKE.Object3d_rotate__SWIG_0(swigCPtr, Vector3.getCPtr(axis), angle, local);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as above without the local flag, so the native overload's own default applies.
  /// </summary>
  public void rotate(Vector3 axis, float angle) {
    NeoSharpPINVOKE.Object3d_rotate__SWIG_1(swigCPtr, Vector3.getCPtr(axis), angle);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vector3 getTransformedPosition() {
    // Getters with no wrapped argument skip the pending-exception check.
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getTransformedPosition(swigCPtr), true);
    return ret;
  }

  public Vector3 getPosition() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getPosition(swigCPtr), true);
    return ret;
  }

  public void setEulerRotation(Vector3 euler) {
    NeoSharpPINVOKE.Object3d_setEulerRotation(swigCPtr, Vector3.getCPtr(euler));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Replaces the current rotation, whereas addAxisAngleRotation below applies the rotation on top
  /// of it.
  /// </summary>
  public void setAxisAngleRotation(Vector3 axis, float angle) {
    NeoSharpPINVOKE.Object3d_setAxisAngleRotation(swigCPtr, Vector3.getCPtr(axis), angle);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addAxisAngleRotation(Vector3 axis, float angle) {
    NeoSharpPINVOKE.Object3d_addAxisAngleRotation(swigCPtr, Vector3.getCPtr(axis), angle);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRotation(Quaternion rotation) {
    NeoSharpPINVOKE.Object3d_setRotation(swigCPtr, Quaternion.getCPtr(rotation));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vector3 getTransformedRotation() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getTransformedRotation(swigCPtr), true);
    return ret;
  }

  public Vector3 getEulerRotation() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getEulerRotation(swigCPtr), true);
    return ret;
  }

  public Quaternion getRotation() {
    Quaternion ret = new Quaternion(NeoSharpPINVOKE.Object3d_getRotation(swigCPtr), true);
    return ret;
  }

  public void setScale(Vector3 scale) {
    NeoSharpPINVOKE.Object3d_setScale(swigCPtr, Vector3.getCPtr(scale));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vector3 getTransformedScale() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getTransformedScale(swigCPtr), true);
    return ret;
  }

  public Vector3 getScale() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Object3d_getScale(swigCPtr), true);
    return ret;
  }

  public void linkTo(Object3d parent) {
    // Passing null sends a zero pointer. No pending-exception check follows this call.
    NeoSharpPINVOKE.Object3d_linkTo(swigCPtr, Object3d.getCPtr(parent));
  }

  public void unLink() {
    NeoSharpPINVOKE.Object3d_unLink(swigCPtr);
  }

  public void setParent(Object3d arg0) {
    // Unlike linkTo, this calls the native setParent entry directly with the same pointer
    // conversion.
    NeoSharpPINVOKE.Object3d_setParent(swigCPtr, Object3d.getCPtr(arg0));
  }

  public void addChild(Object3d child) {
    NeoSharpPINVOKE.Object3d_addChild(swigCPtr, Object3d.getCPtr(child));
  }

  public bool hasParent() {
    bool ret = NeoSharpPINVOKE.Object3d_hasParent(swigCPtr);
    return ret;
  }

  public uint getChildrenNumber() {
    uint ret = NeoSharpPINVOKE.Object3d_getChildrenNumber(swigCPtr);
    return ret;
  }

  public Object3d getParent() {
    nint cPtr = NeoSharpPINVOKE.Object3d_getParent(swigCPtr);
    // Each call builds a new non-owning wrapper, so two calls return different managed objects
    // even for the same parent.
    return (cPtr == System.IntPtr.Zero) ? null : new Object3d(cPtr, false);
  }

  public Object3d getChild(uint id) {
    // id goes to native code unchecked; a zero pointer comes back as null.
    nint cPtr = NeoSharpPINVOKE.Object3d_getChild(swigCPtr, id);
    return (cPtr == System.IntPtr.Zero) ? null : new Object3d(cPtr, false);
  }

  public uint getId() {
    uint ret = NeoSharpPINVOKE.Object3d_getId(swigCPtr);
    return ret;
  }

  public void setId(uint id) {
    NeoSharpPINVOKE.Object3d_setId(swigCPtr, id);
  }

  public void updateBehaviors() {
    NeoSharpPINVOKE.Object3d_updateBehaviors(swigCPtr);
  }

  public void drawBehaviors() {
    NeoSharpPINVOKE.Object3d_drawBehaviors(swigCPtr);
  }

  public void deleteBehavior(uint id) {
    NeoSharpPINVOKE.Object3d_deleteBehavior(swigCPtr, id);
  }

  public void invertBehavior(uint idA, uint idB) {
    // Both ids are passed through unchanged as a pair to the native call.
    NeoSharpPINVOKE.Object3d_invertBehavior(swigCPtr, idA, idB);
  }

  public void changeBehavior(uint id, SWIGTYPE_p_Behavior behavior) {
    // The behavior is passed by handle only; this wrapper keeps no managed reference to it.
    NeoSharpPINVOKE.Object3d_changeBehavior(swigCPtr, id, SWIGTYPE_p_Behavior.getCPtr(behavior));
  }

  public void addBehavior(SWIGTYPE_p_Behavior behavior) {
    NeoSharpPINVOKE.Object3d_addBehavior(swigCPtr, SWIGTYPE_p_Behavior.getCPtr(behavior));
  }

  public uint getBehaviorsNumber() {
    uint ret = NeoSharpPINVOKE.Object3d_getBehaviorsNumber(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_Behavior getBehavior(uint id) {
    nint cPtr = NeoSharpPINVOKE.Object3d_getBehavior(swigCPtr, id);
    // Non-owning wrapper: disposing it leaves the native behavior intact.
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_Behavior(cPtr, false);
  }

  public bool needToUpdate() {
    bool ret = NeoSharpPINVOKE.Object3d_needToUpdate(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Virtual so subclasses can override it; the base version only forwards the flag.
  /// </summary>
  public virtual void setActive(bool active) {
    NeoSharpPINVOKE.Object3d_setActive(swigCPtr, active);
  }

  public bool isActive() {
    bool ret = NeoSharpPINVOKE.Object3d_isActive(swigCPtr);
    return ret;
  }

  public void setVisible(bool visible) {
    NeoSharpPINVOKE.Object3d_setVisible(swigCPtr, visible);
  }

  public bool isVisible() {
    bool ret = NeoSharpPINVOKE.Object3d_isVisible(swigCPtr);
    return ret;
  }

  public virtual void updateVisibility(OCamera camera) {
    // A null camera is sent as a zero pointer.
    NeoSharpPINVOKE.Object3d_updateVisibility(swigCPtr, OCamera.getCPtr(camera));
  }

  public void setName(string name) {
    NeoSharpPINVOKE.Object3d_setName(swigCPtr, name);
  }

  public string getName() {
    // The native string is marshalled into a managed string for each call.
    string ret = NeoSharpPINVOKE.Object3d_getName(swigCPtr);
    return ret;
  }

  public virtual int getType() {
    // Returns the native type code unchanged as an int.
    int ret = NeoSharpPINVOKE.Object3d_getType(swigCPtr);
    return ret;
  }

  public virtual void update() {
    // Virtual; the base version just forwards to the native update.
    NeoSharpPINVOKE.Object3d_update(swigCPtr);
  }
}
