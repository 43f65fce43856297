/*
 * Wraps a raw native pointer in a HandleRef with no cleanup of its own; getCPtr maps null to a
 * zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Behavior {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Behavior(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Behavior() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Behavior obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
