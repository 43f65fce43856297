/*
 * Holds an opaque native pointer with no ownership; the protected constructor and getCPtr on null
 * both yield a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Font {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Font(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Font() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Font obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
