/*
 * Wraps a native pointer in a HandleRef without owning it; getCPtr passes null wrappers to native
 * code as a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Frustum {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Frustum(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Frustum() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Frustum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
