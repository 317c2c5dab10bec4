/*
 * A stand-in device provider: devices are not rebuilt.
 *
 * A plain GStreamer plugin ("standindevices", found through GST_PLUGIN_PATH) that registers the
 * device provider factory "standindeviceprovider". The provider offers two video source devices,
 * each with a display name, the device class "Video/Source", caps and properties; a device's
 * element is a test video source (videotestsrc, or core's fakesrc where the base plugins are
 * missing) named after the device, with a property set from the device. The provider supports
 * both probing and DeviceMonitor start/stop (the devices are added on start and removed on stop).
 */

#define PACKAGE "gst-standin"
#include <gst/gst.h>


/* ------------------------------------------------------------------------------------------ */
/* The device                                                                                  */
/* ------------------------------------------------------------------------------------------ */

#define GST_TYPE_STANDIN_DEVICE (gst_standin_device_get_type ())
G_DECLARE_FINAL_TYPE (GstStandinDevice, gst_standin_device, GST, STANDIN_DEVICE, GstDevice);

struct _GstStandinDevice
{
  GstDevice parent;
  gint pattern;                 /* videotestsrc pattern the element shows */
};

G_DEFINE_TYPE (GstStandinDevice, gst_standin_device, GST_TYPE_DEVICE);

static GstElement *
gst_standin_device_create_element (GstDevice * device, const gchar * name)
{
  GstStandinDevice *self = GST_STANDIN_DEVICE (device);
  GstElement *element;

  element = gst_element_factory_make ("videotestsrc", name);
  if (element != NULL) {
    g_object_set (element, "pattern", self->pattern, "is-live", TRUE, NULL);
    return element;
  }

  element = gst_element_factory_make ("fakesrc", name);
  if (element != NULL)
    g_object_set (element, "is-live", TRUE, "format", GST_FORMAT_TIME, NULL);
  return element;
}

static void
gst_standin_device_class_init (GstStandinDeviceClass * klass)
{
  GstDeviceClass *device_class = GST_DEVICE_CLASS (klass);

  device_class->create_element = gst_standin_device_create_element;
}

static void
gst_standin_device_init (GstStandinDevice * self)
{
}

static GstDevice *
gst_standin_device_new (guint index)
{
  static const struct
  {
    const gchar *display_name;
    const gchar *format;
    gint width, height;
    gint pattern;
  } devices[] = {
    {"Stand-in Camera 1", "I420", 640, 480, 0 /* smpte */ },
    {"Stand-in Camera 2", "RGBx", 1280, 720, 18 /* ball */ },
  };
  GstStandinDevice *device;
  GstStructure *props;
  GstCaps *caps;
  gchar *serial;

  g_return_val_if_fail (index < G_N_ELEMENTS (devices), NULL);

  caps = gst_caps_new_simple ("video/x-raw",
      "format", G_TYPE_STRING, devices[index].format,
      "width", G_TYPE_INT, devices[index].width,
      "height", G_TYPE_INT, devices[index].height,
      "framerate", GST_TYPE_FRACTION, 30, 1, NULL);
  serial = g_strdup_printf ("standin-%u", index + 1);
  props = gst_structure_new ("standin-device-properties",
      "device.api", G_TYPE_STRING, "standin",
      "device.serial", G_TYPE_STRING, serial,
      "device.index", G_TYPE_UINT, index,
      "device.pattern", G_TYPE_INT, devices[index].pattern, NULL);

  device = g_object_new (GST_TYPE_STANDIN_DEVICE,
      "display-name", devices[index].display_name,
      "device-class", "Video/Source",
      "caps", caps, "properties", props, NULL);
  device->pattern = devices[index].pattern;

  gst_caps_unref (caps);
  gst_structure_free (props);
  g_free (serial);
  return GST_DEVICE (device);
}

/* ------------------------------------------------------------------------------------------ */
/* The provider                                                                                */
/* ------------------------------------------------------------------------------------------ */

#define N_DEVICES 2

#define GST_TYPE_STANDIN_DEVICE_PROVIDER (gst_standin_device_provider_get_type ())
G_DECLARE_FINAL_TYPE (GstStandinDeviceProvider, gst_standin_device_provider, GST,
    STANDIN_DEVICE_PROVIDER, GstDeviceProvider);

struct _GstStandinDeviceProvider
{
  GstDeviceProvider parent;
  GstDevice *started[N_DEVICES];        /* devices added by start, removed by stop */
};

G_DEFINE_TYPE (GstStandinDeviceProvider, gst_standin_device_provider,
    GST_TYPE_DEVICE_PROVIDER);

static GList *
gst_standin_device_provider_probe (GstDeviceProvider * provider)
{
  GList *devices = NULL;
  guint i;

  for (i = 0; i < N_DEVICES; i++)
    devices = g_list_append (devices, gst_object_ref_sink (gst_standin_device_new (i)));
  return devices;
}

static gboolean
gst_standin_device_provider_start (GstDeviceProvider * provider)
{
  GstStandinDeviceProvider *self = GST_STANDIN_DEVICE_PROVIDER (provider);
  guint i;

  for (i = 0; i < N_DEVICES; i++) {
    if (self->started[i] == NULL) {
      self->started[i] = gst_object_ref (gst_standin_device_new (i));
      gst_device_provider_device_add (provider, self->started[i]);
    }
  }
  return TRUE;
}

static void
gst_standin_device_provider_stop (GstDeviceProvider * provider)
{
  GstStandinDeviceProvider *self = GST_STANDIN_DEVICE_PROVIDER (provider);
  guint i;

  for (i = 0; i < N_DEVICES; i++) {
    if (self->started[i] != NULL) {
      gst_device_provider_device_remove (provider, self->started[i]);
      gst_clear_object (&self->started[i]);
    }
  }
}

static void
gst_standin_device_provider_finalize (GObject * object)
{
  GstStandinDeviceProvider *self = GST_STANDIN_DEVICE_PROVIDER (object);
  guint i;

  for (i = 0; i < N_DEVICES; i++)
    gst_clear_object (&self->started[i]);

  G_OBJECT_CLASS (gst_standin_device_provider_parent_class)->finalize (object);
}

static void
gst_standin_device_provider_class_init (GstStandinDeviceProviderClass * klass)
{
  GObjectClass *object_class = G_OBJECT_CLASS (klass);
  GstDeviceProviderClass *provider_class = GST_DEVICE_PROVIDER_CLASS (klass);

  object_class->finalize = gst_standin_device_provider_finalize;
  provider_class->probe = gst_standin_device_provider_probe;
  provider_class->start = gst_standin_device_provider_start;
  provider_class->stop = gst_standin_device_provider_stop;

  gst_device_provider_class_set_static_metadata (provider_class,
      "Stand-in Device Provider", "Source/Video",
      "Lists two stand-in video source devices", "gst-standin");
}

static void
gst_standin_device_provider_init (GstStandinDeviceProvider * self)
{
}

/* ------------------------------------------------------------------------------------------ */
/* The plugin                                                                                  */
/* ------------------------------------------------------------------------------------------ */

static gboolean
plugin_init (GstPlugin * plugin)
{
  return gst_device_provider_register (plugin, "standindeviceprovider", GST_RANK_PRIMARY,
      GST_TYPE_STANDIN_DEVICE_PROVIDER);
}

GST_PLUGIN_DEFINE (GST_VERSION_MAJOR, GST_VERSION_MINOR, standindevices,
    "Stand-in device provider", plugin_init, "1.0", "LGPL", PACKAGE,
    "local")
