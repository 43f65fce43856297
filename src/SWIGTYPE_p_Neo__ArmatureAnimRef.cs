/*
 * Keeps an opaque native pointer without ownership or cleanup; getCPtr gives native calls a zero
 * handle whenever the wrapper passed in is null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Neo__ArmatureAnimRef {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Neo__ArmatureAnimRef(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Neo__ArmatureAnimRef() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Neo__ArmatureAnimRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
