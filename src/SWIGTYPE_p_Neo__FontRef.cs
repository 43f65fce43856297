/*
 * Carries an opaque native pointer that this class never deletes; getCPtr hands native code a zero
 * handle when the wrapper is null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Neo__FontRef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__FontRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__FontRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__FontRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
