/*
 * Wraps one native constraint record so managed code can read and write its fields. Each property
 * forwards straight to a NeoSharpPINVOKE getter or setter on the native object held in swigCPtr
 * and keeps no copy in managed memory. The public constructors create a native object that this
 * wrapper owns. The internal constructor wraps a pointer with whatever ownership it is given.
 * Dispose, called directly or from the finalizer, frees the native object only when this wrapper
 * owns it, and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class PhysicsConstraint : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected while
  /// a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting,
  /// so the object is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal PhysicsConstraint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public PhysicsConstraint() : this(NeoSharpPINVOKE.new_PhysicsConstraint__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies another constraint on the native side into a new object owned by this wrapper; a null
  /// argument is sent as a zero handle through getCPtr.
  /// </summary>
  public PhysicsConstraint(PhysicsConstraint constraint) : this(NeoSharpPINVOKE.new_PhysicsConstraint__SWIG_1(PhysicsConstraint.getCPtr(constraint)), true) {
    // The native side can only record an exception, so the check rethrows it in managed code as
    // soon as the call returns.
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(PhysicsConstraint obj) {
    // Maps null to a zero handle so callers can hand a null wrapper straight to a native call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PhysicsConstraint() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops two concurrent Dispose calls from both passing the ownership check; a second
    // call finds a zero handle and deletes nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NeoSharpPINVOKE.delete_PhysicsConstraint(swigCPtr);
      }
      // The handle is zeroed even for a wrapper that does not own its object, so later property
      // calls pass a zero pointer instead of the old one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint constraintId {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_constraintId_set(swigCPtr, value);
    } 
    get {
      uint ret = NeoSharpPINVOKE.PhysicsConstraint_constraintId_get(swigCPtr);
      return ret;
    } 
  }

  public uint parentObjectId {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_parentObjectId_set(swigCPtr, value);
    } 
    get {
      uint ret = NeoSharpPINVOKE.PhysicsConstraint_parentObjectId_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_String parentName {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_parentName_set(swigCPtr, SWIGTYPE_p_String.getCPtr(value));
      if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The true flag makes the returned string wrapper own its native memory, separately from
      // this constraint.
      SWIGTYPE_p_String ret = new SWIGTYPE_p_String(NeoSharpPINVOKE.PhysicsConstraint_parentName_get(swigCPtr), true);
      if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Vector3 pivot {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_pivot_set(swigCPtr, Vector3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = NeoSharpPINVOKE.PhysicsConstraint_pivot_get(swigCPtr);
      // The returned Vector3 wraps the native pointer without owning it (false flag) and holds no
      // reference to this constraint; a zero pointer gives null.
      Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
      return ret;
    } 
  }

  public Vector3 lowerLinearLimit {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_lowerLinearLimit_set(swigCPtr, Vector3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = NeoSharpPINVOKE.PhysicsConstraint_lowerLinearLimit_get(swigCPtr);
      Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
      return ret;
    } 
  }

  public Vector3 upperLinearLimit {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_upperLinearLimit_set(swigCPtr, Vector3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = NeoSharpPINVOKE.PhysicsConstraint_upperLinearLimit_get(swigCPtr);
      Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
      return ret;
    } 
  }

  public Vector3 lowerAngularLimit {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_lowerAngularLimit_set(swigCPtr, Vector3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = NeoSharpPINVOKE.PhysicsConstraint_lowerAngularLimit_get(swigCPtr);
      Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
      return ret;
    } 
  }

  public Vector3 upperAngularLimit {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_upperAngularLimit_set(swigCPtr, Vector3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = NeoSharpPINVOKE.PhysicsConstraint_upperAngularLimit_get(swigCPtr);
      Vector3 ret = (cPtr == IntPtr.Zero) ? null : new Vector3(cPtr, false);
      return ret;
    } 
  }

  public bool disableParentCollision {
    set {
      NeoSharpPINVOKE.PhysicsConstraint_disableParentCollision_set(swigCPtr, value);
    } 
    get {
      bool ret = NeoSharpPINVOKE.PhysicsConstraint_disableParentCollision_get(swigCPtr);
      return ret;
    } 
  }

}
