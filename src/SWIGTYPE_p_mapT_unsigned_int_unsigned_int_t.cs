/*
 * Holds the opaque native pointer returned by SubMesh.getMapChannelOffsets, without owning it;
 * getCPtr turns a null wrapper into a zero handle for native calls.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_mapT_unsigned_int_unsigned_int_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_mapT_unsigned_int_unsigned_int_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_mapT_unsigned_int_unsigned_int_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_mapT_unsigned_int_unsigned_int_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
