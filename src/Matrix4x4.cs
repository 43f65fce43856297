/*
 * Wraps a native 4x4 matrix that only the read-only indexer exposes, and each read is one native
 * call. An owning wrapper deletes the matrix once, from Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native 4x4 matrix, stored column by column: entries 12, 13 and 14 hold the translation.
/// </summary>
public class Matrix4x4 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Matrix4x4(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Matrix4x4 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Matrix4x4() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Matrix4x4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Valid indices run from 0 to 15, but nothing on this side checks the index before it reaches
  /// native code.
  /// </summary>
  public float this[int index] {
    get {
      return NeoSharpPINVOKE.Matrix4x4_entries_get(swigCPtr, index);
    }
  }
}
