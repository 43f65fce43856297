using System;
using System.IO;

// Writes the start of a PNG file (signature and IHDR chunk), which is all the stand-in reads.
static class Png {
  public static string Write(uint width, uint height) {
    string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
    byte[] bytes = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R',
      (byte)(width >> 24), (byte)(width >> 16), (byte)(width >> 8), (byte)width,
      (byte)(height >> 24), (byte)(height >> 16), (byte)(height >> 8), (byte)height, 8, 6, 0, 0, 0, 0, 0, 0, 0 };
    File.WriteAllBytes(path, bytes);
    return path;
  }
}
