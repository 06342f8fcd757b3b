// The car chooser scene, built as the editor would have saved it: the controller with its cars (each with its
// CamPointN child), banners, camera, buttons and loading screen, and the buttons' wiring.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class CarsScene
{
    /// <summary>
    /// Builds the car chooser: three cars spaced along x, each with a camera point child, and one
    /// banner per car with a Trigger child. It then builds a camera and a canvas with three buttons
    /// and a loading screen, and gives all of these to a new ChooseCarController.
    /// </summary>
    public static void Build()
    {
        // The order here sets each car's index in the controller's arrays, and the same index
        // picks its banner. For example, "BlueCar" is index 1, placed at x = 20, with children
        // "CamPoint2" and "Banner2".
        string[] names = { "RedCar", "BlueCar", "GreenCar" };
        GameObject[] cars = new GameObject[names.Length];
        GameObject[] banners = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            cars[i] = new GameObject(names[i]);
            // Cars sit 20 units apart, at x = 0, 20 and 40.
            cars[i].transform.position = new Vector3(i * 20, 0, 0);
            // The camera point numbering starts at 1, while the loop index starts at 0.
            GameObject camPoint = new GameObject("CamPoint" + (i + 1));
            camPoint.transform.SetParent(cars[i].transform, false);
            // Each camera point sits 3 units up and 8 units back, relative to its own car.
            camPoint.transform.localPosition = new Vector3(0, 3, -8);
            banners[i] = new GameObject("Banner" + (i + 1));
            new GameObject("Trigger").transform.SetParent(banners[i].transform, false);
        }
        GameObject cam = new GameObject("Main Camera", typeof(Camera));

        GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
        GameObject buttons = new GameObject("Buttons", typeof(RectTransform));
        buttons.transform.SetParent(canvas.transform, false);
        Button next = Button("Next", buttons.transform);
        Button previous = Button("Previous", buttons.transform);
        Button drift = Button("Drift", buttons.transform);
        GameObject loading = new GameObject("LoadingScreen", typeof(RectTransform), typeof(TextPic));
        loading.transform.SetParent(canvas.transform, false);
        loading.GetComponent<TextPic>().text = "Loading...";

        // The controller is made after every car, banner, camera and screen exists, so each of its
        // fields can be set at once.
        ChooseCarController controller = new GameObject("ChooseCarController").AddComponent<ChooseCarController>();
        controller.cars = cars;
        controller.banners = banners;
        controller.cam = cam.GetComponent<Camera>();
        controller.buttons = buttons;
        controller.loadingScreenBetweenLevels = loading;

        // The wiring comes last because each listener is a method of the controller instance
        // created above.
        next.onClick.AddPersistentListener(controller.OnNextCar);
        previous.onClick.AddPersistentListener(controller.OnPriveusCar);
        drift.onClick.AddPersistentListener(controller.OnDrift);
    }

    /// <summary>
    /// Creates a button with an Image and a child "Label" whose TextPic shows the button's own
    /// name, so the "Next" button reads "Next".
    /// </summary>
    static Button Button(string name, Transform parent)
    {
        GameObject go = new GameObject(name, typeof(RectTransform), typeof(Image), typeof(Button));
        go.transform.SetParent(parent, false);
        GameObject label = new GameObject("Label", typeof(RectTransform), typeof(TextPic));
        label.transform.SetParent(go.transform, false);
        label.GetComponent<TextPic>().text = name;
        return go.GetComponent<Button>();
    }
}
