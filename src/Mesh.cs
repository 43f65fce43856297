/*
 * Holds only a handle to a native mesh. Dispose deletes the mesh only when the wrapper owns it,
 * then zeroes the handle so later Dispose calls and the finalizer do nothing more.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The mesh data behind an entity. Only handed out by the engine.
/// </summary>
public class Mesh : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Ownership comes from the internal caller, and a non-owning mesh is never deleted from here.
  /// </summary>
  internal Mesh(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Mesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Mesh() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Mesh(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}
