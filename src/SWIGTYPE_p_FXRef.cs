/*
 * Carries a raw native pointer in a HandleRef and frees nothing; getCPtr maps a null wrapper to a
 * zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_FXRef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_FXRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_FXRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_FXRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
