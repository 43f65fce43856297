/*
 * Carries an opaque native pointer that this class never frees; getCPtr passes a null wrapper to
 * native calls as a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ArmatureAnim {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ArmatureAnim(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ArmatureAnim() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ArmatureAnim obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
