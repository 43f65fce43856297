/*
 * Keeps an opaque native pointer that this class never deletes; getCPtr returns a zero handle when
 * given null rather than throwing.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_M_SHADER_TYPES {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_M_SHADER_TYPES(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_M_SHADER_TYPES() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_M_SHADER_TYPES obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
