/*
 * Carries a native pointer in a HandleRef with no disposal logic; getCPtr turns a null wrapper
 * into a zero handle for native calls.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_MaterialsAnim {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MaterialsAnim(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MaterialsAnim() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_MaterialsAnim obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
