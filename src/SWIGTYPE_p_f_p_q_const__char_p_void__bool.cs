/*
 * Holds an opaque native pointer in a HandleRef with no ownership or disposal; the protected
 * constructor yields a zero handle, and getCPtr maps a null wrapper to one too.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_q_const__char_p_void__bool {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__char_p_void__bool(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_q_const__char_p_void__bool() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__char_p_void__bool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
