/*
 * Wraps an opaque native pointer in a HandleRef and frees nothing itself; getCPtr maps a null
 * wrapper to a zero handle so native calls receive a null pointer.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Neo__FRAME_BUFFER_ATTACHMENT {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__FRAME_BUFFER_ATTACHMENT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__FRAME_BUFFER_ATTACHMENT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__FRAME_BUFFER_ATTACHMENT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
