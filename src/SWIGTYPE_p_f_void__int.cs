/*
 * Wraps a raw native pointer without owning it; getCPtr passes a null wrapper to native calls as a
 * zero handle instead of throwing.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_void__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_void__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_void__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_void__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
