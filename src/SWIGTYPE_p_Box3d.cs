/*
 * Holds a native pointer without ownership or disposal; getCPtr returns a zero handle for a null
 * wrapper instead of throwing.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Box3d {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Box3d(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Box3d() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Box3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
