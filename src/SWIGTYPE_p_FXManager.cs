/*
 * Wraps an opaque native pointer that is never freed here; getCPtr turns a null wrapper into a
 * zero handle for native calls.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_FXManager {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_FXManager(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_FXManager() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_FXManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
