/*
 * Keeps an opaque native pointer in a HandleRef and owns nothing; getCPtr gives native calls a
 * zero handle when the wrapper is null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_BehaviorManager {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_BehaviorManager(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_BehaviorManager() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_BehaviorManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
