/*
 * Exercises images, texture references, textures, texture passes and sub-meshes against native
 * data. The image test writes raw bytes through the pointer getData returns and reads pixels back
 * into HGlobal memory. The texture test loads a generated PNG file and deletes it in finally. The
 * sub-mesh tests allocate buffers, channels and displays, then check sizes, nulls and what
 * clearing leaves behind.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using NeoSharp;
using Xunit;

public class DataTests {
  [Fact]
  public void WritesAPixelFromAnotherImageAndReadsItBack() {
    using Image source = new Image(), target = new Image();
    source.create(VAR_TYPES.VAR_UBYTE, 1, 1, 4);
    // Two by two pixels of four unsigned bytes each gives 2 * 2 * 4 = 16, the size checked next.
    target.create(VAR_TYPES.VAR_UBYTE, 2, 2, 4);
    Assert.Equal(16u, target.getSize());
    Assert.Equal(VAR_TYPES.VAR_UBYTE, target.getDataType());
    Assert.Equal(4u, target.getComponents());
    Assert.Equal(2u, target.getHeight());

    // The native address of the 1x1 source's pixel data; the four bytes copied there make up the
    // whole image.
    IntPtr sourcePixels = SWIGTYPE_p_void.getCPtr(source.getData()).Handle;
    Marshal.Copy(new byte[] { 10, 20, 30, 40 }, 0, sourcePixels, 4);
    // Copies the one source pixel into target at (1, 1).
    target.writePixel(1, 1, source.getData());

    IntPtr read = Marshal.AllocHGlobal(4);
    try {
      // false means the wrapper never frees read; the finally block does.
      target.readPixel(1, 1, new SWIGTYPE_p_void(read, false));
      byte[] pixel = new byte[4];
      Marshal.Copy(read, pixel, 0, 4);
      Assert.Equal(new byte[] { 10, 20, 30, 40 }, pixel);
      target.readPixel(0, 1, new SWIGTYPE_p_void(read, false));
      // Pixel (0, 1) was never written, so its four bytes read as the int 0.
      Assert.Equal(0, Marshal.ReadInt32(read));

      // Every pixel is filled from the source pixel, so (0, 0) now starts with 10.
      target.clear(source.getData());
      target.readPixel(0, 0, new SWIGTYPE_p_void(read, false));
      Assert.Equal(10, Marshal.ReadByte(read));
    } finally {
      Marshal.FreeHGlobal(read);
    }
  }

  [Fact]
  public void UsesATextureRefInATextureAndAPass() {
    // Writes a 64x32 PNG to a file whose path is deleted in finally.
    string file = Png.Write(64, 32);
    try {
      using TextureRef texRef = new TextureRef(5, file, true);
      Assert.Equal(0u, texRef.getWidth());
      texRef.update();
      Assert.Equal(64u, texRef.getWidth());
      Assert.Equal(32u, texRef.getHeight());
      Assert.Equal(4u, texRef.getComponents());
      Assert.True(texRef.isMipmapEnabled());
      // getType is virtual, so calling it through DataRef gives the same value as calling it on
      // TextureRef.
      Assert.Equal(texRef.getType(), ((DataRef)texRef).getType());
      Assert.NotEqual(0, texRef.getType());
      Assert.Equal(64u, TextureRef.getNew(6, file, false).getWidth());

      using Texture texture = new Texture(texRef);
      texture.setGenMode(TEX_GEN_MODES.TEX_GEN_SPHERE_MAP);
      texture.setUWrapMode(WRAP_MODES.WRAP_CLAMP);
      texture.setTexTranslate(new Vector2(0.5f, 0));
      texture.setTexScale(new Vector2(2, 2));
      texture.setTexRotate(45);
      using Texture copy = new Texture(texture);
      Assert.Equal(5u, copy.getTextureRef().getTextureId());
      Assert.Equal(TEX_GEN_MODES.TEX_GEN_SPHERE_MAP, copy.getGenMode());
      Assert.Equal(WRAP_MODES.WRAP_CLAMP, copy.getUWrapMode());
      Assert.Equal(WRAP_MODES.WRAP_REPEAT, copy.getVWrapMode());
      Assert.Equal(0.5f, copy.getTexTranslate().x);
      Assert.Equal(2f, copy.getTexScale().y);
      Assert.Equal(45f, copy.getTexRotate());

      // A non-owning pointer to the same native Texture, so the check below can compare raw
      // addresses.
      SWIGTYPE_p_Texture handle = new SWIGTYPE_p_Texture(Texture.getCPtr(texture).Handle, false);
      using TexturePass pass = new TexturePass(handle, TEX_COMBINE_MODES.TEX_COMBINE_MODULATE, 1);
      using TexturePass passCopy = new TexturePass(pass);
      Assert.Equal(TEX_COMBINE_MODES.TEX_COMBINE_MODULATE, passCopy.getCombineMode());
      Assert.Equal(1u, passCopy.getMapChannel());
      Assert.Equal(Texture.getCPtr(texture).Handle, SWIGTYPE_p_Texture.getCPtr(passCopy.getTexture()).Handle);

      // After destroy the id and width read 0, while the wrapper itself remains callable.
      texRef.destroy();
      Assert.Equal(0u, texRef.getTextureId());
      Assert.Equal(0u, texRef.getWidth());
    } finally {
      File.Delete(file);
    }
  }

  [Fact]
  public void FillsASubMeshsBuffersChannelsAndDisplays() {
    using SubMesh mesh = new SubMesh();
    // The returned vector views the first vertex, so setting x changes the buffer, as getVertices
    // shows.
    Vector3 vertices = mesh.allocVertices(3);
    vertices.x = 4;
    Assert.Equal(4f, mesh.getVertices().x);
    Assert.Equal(3u, mesh.getVerticesSize());
    mesh.allocNormals(3);
    mesh.allocTexCoords(3).y = 1;
    Assert.Equal(1f, mesh.getTexCoords().y);
    Assert.NotNull(mesh.allocColors(3));
    Assert.Equal(3u, mesh.getColorsSize());
    Assert.NotNull(mesh.allocIndices(6, VAR_TYPES.VAR_USHORT));
    Assert.Equal(6u, mesh.getIndicesSize());
    Assert.Equal(VAR_TYPES.VAR_USHORT, mesh.getIndicesType());
    Assert.NotNull(mesh.createSkinData());
    Assert.NotNull(mesh.getSkinData());
    mesh.clearSkinData();
    Assert.Null(mesh.getSkinData());

    // Channel 1 gets offset 3; channel 2 was never set and does not exist.
    mesh.setMapChannelOffset(1, 3);
    Assert.True(mesh.isMapChannelExist(1));
    Assert.False(mesh.isMapChannelExist(2));
    Assert.Equal(3u, mesh.getMapChannelOffset(1));

    // Room for two displays: a third addNewDisplay returns null, and getDisplay(2) returns null.
    mesh.allocDisplays(2);
    Assert.NotNull(mesh.addNewDisplay(PRIMITIVE_TYPES.PRIMITIVE_TRIANGLES, 0, 3));
    Assert.NotNull(mesh.addNewDisplay(PRIMITIVE_TYPES.PRIMITIVE_LINES, 3, 3));
    Assert.Null(mesh.addNewDisplay(PRIMITIVE_TYPES.PRIMITIVE_POINTS, 0, 1));
    Assert.Equal(2u, mesh.getDisplaysNumber());
    Assert.NotNull(mesh.getDisplay(1));
    Assert.Null(mesh.getDisplay(2));
    // No buffer object was created, so the id getVBOid1 points to reads 0.
    Assert.Equal(0, Marshal.ReadInt32(SWIGTYPE_p_unsigned_int.getCPtr(mesh.getVBOid1()).Handle));
  }

  [Fact]
  public void CopyingANullTextureOrPassThrows() {
    // The casts select the copy constructors over the other overloads.
    Assert.Throws<ArgumentNullException>(() => new TexturePass((TexturePass)null));
    Assert.Throws<ArgumentNullException>(() => new Texture((Texture)null));
  }

  [Fact]
  public void AClearedBufferReportsSizeZero() {
    using SubMesh mesh = new SubMesh();
    mesh.allocVertices(4);
    mesh.allocIndices(6, VAR_TYPES.VAR_UINT);
    mesh.allocDisplays(1);
    mesh.addNewDisplay(PRIMITIVE_TYPES.PRIMITIVE_TRIANGLES, 0, 6);
    // After clearing, sizes and the display count are 0 and getVertices returns null.
    mesh.clearVertices();
    mesh.clearIndices();
    mesh.clearDisplays();
    Assert.Equal(0u, mesh.getVerticesSize());
    Assert.Null(mesh.getVertices());
    Assert.Equal(0u, mesh.getIndicesSize());
    Assert.Equal(0u, mesh.getDisplaysNumber());
  }
}
