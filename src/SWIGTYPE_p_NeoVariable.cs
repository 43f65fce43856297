/*
 * Holds a raw native pointer in a HandleRef and never frees it; getCPtr returns a zero handle for
 * a null wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_NeoVariable {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_NeoVariable(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_NeoVariable() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_NeoVariable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
