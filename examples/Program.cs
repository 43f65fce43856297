/*
 * Builds a scene with one camera, one light and two groups, links the head group under the body
 * group, then moves and rotates them. It looks objects up by name and prints the scene's counts,
 * the camera's field of view, the light's final colour, and positions and rotation. Each vector
 * passes through Show, and the scene is disposed at the end.
 */
using System;

// Builds a small scene as a game would, against the stand-in engine, and prints what comes back.
class Program {
  /// <summary>
  /// The format prints at most two decimals and drops trailing zeros, so 5 prints as 5 and 0.9 as
  /// 0.9.
  /// </summary>
  static string Show(Vector3 v) {
    return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
  }

  static void Main() {
    Scene scene = new Scene();
    scene.setName("demo");

    OCamera camera = scene.addNewCamera();
    camera.setName("camera");
    camera.setPosition(new Vector3(0, -10, 2));
    camera.setFov(70);

    OLight light = scene.addNewLight();
    light.setName("sun");
    light.setColor(new Vector3(1, 0.9f, 0.8f));
    light.setIntensity(2);

    Object3d body = scene.addNewGroup();
    body.setName("body");
    Object3d head = scene.addNewGroup();
    head.setName("head");
    head.setPosition(new Vector3(0, 0, 1));
    // From here the head's parent is body; getParent below reads this link back by name.
    head.linkTo(body);

    body.translate(new Vector3(5, 0, 0));
    body.rotate(new Vector3(0, 0, 1), 90);
    head.translate(new Vector3(1, 0, 0), true);

    // Looked up by name rather than reusing head, so the output also shows the name lookup
    // working.
    Object3d found = scene.getObjectByName("head");
    Console.WriteLine("scene " + scene.getName() + ": " + scene.getObjectsNumber() + " objects, "
      + scene.getCamerasNumber() + " camera, " + scene.getLightsNumber() + " light");
    Console.WriteLine("camera " + scene.getCameraByName("camera").getName() + " fov " + camera.getFov()
      + " at " + Show(camera.getPosition()));
    Console.WriteLine("light " + light.getName() + " final colour " + Show(light.getFinalColor()));
    Console.WriteLine("body at " + Show(body.getPosition()) + ", rotation " + Show(body.getEulerRotation()));
    Console.WriteLine("head, found by name, parent " + found.getParent().getName() + ", local "
      + Show(found.getPosition()) + ", world " + Show(found.getTransformedPosition()));
    // Only the scene is disposed explicitly here.
    scene.Dispose();
  }
}
