/*
 * Holds an opaque native pointer in a HandleRef without owning or freeing it; getCPtr turns a null
 * wrapper into a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Armature {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Armature(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Armature() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Armature obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
