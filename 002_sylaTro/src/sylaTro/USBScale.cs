using System;
using System.Linq;
using HidSharp;

namespace ScaleInterface
{
    /// <summary>
    /// Reads a USB HID point-of-sale scale (HID usage page 0x8D). Input report: report id,
    /// status, unit, signed power-of-ten exponent, weight low byte, weight high byte. Weights are
    /// returned in pounds.
    /// </summary>
    public class USBScale
    {
        private HidDevice _device;
        private HidStream _stream;
        private byte[] _ultimo;

        public bool IsConnected { get { return _stream != null; } }

        public void Connect()
        {
            Disconnect();
            foreach (HidDevice d in DeviceList.Local.GetHidDevices())
            {
                if (!EsBascula(d)) continue;
                HidStream s;
                if (d.TryOpen(out s))
                {
                    s.ReadTimeout = 2000;
                    _device = d;
                    _stream = s;
                    return;
                }
            }
        }

        private static bool EsBascula(HidDevice d)
        {
            try { return d.GetReportDescriptor().DeviceItems.Any(i => i.Usages.GetAllValues().Any(u => (u >> 16) == 0x8D)); }
            catch { return false; }
        }

        public void Disconnect()
        {
            if (_stream != null) _stream.Dispose();
            _stream = null;
            _device = null;
        }

        /// <summary>
        /// Null weight and stability when no report could be read.
        /// </summary>
        public void GetWeight(out double? weight, out bool? isStable)
        {
            weight = null;
            isStable = null;
            if (_stream == null) return;
            byte[] r = new byte[Math.Max(_device.GetMaxInputReportLength(), 6)];
            int n;
            try { n = _stream.Read(r, 0, r.Length); }
            catch (TimeoutException) { return; }
            if (n < 6) return;
            _ultimo = r.Take(n).ToArray();
            weight = Libras(r[2], (sbyte)r[3], r[4] | (r[5] << 8));
            // 4 = stable weight, 2 = stable at zero.
            isStable = r[1] == 4 || r[1] == 2;
            if (r[1] == 5) weight = -weight;
        }

        /// <summary>
        /// Converts the raw reading to pounds from the report's unit code (2 g, 3 kg, 11 oz,
        /// 12 lb); other units are returned unconverted.
        /// </summary>
        public static double Libras(byte unidad, sbyte exponente, int valor)
        {
            double v = valor * Math.Pow(10, exponente);
            switch (unidad)
            {
                case 2: return v / 453.59237;
                case 3: return v / 0.45359237;
                case 11: return v / 16.0;
                default: return v;
            }
        }

        /// <summary>
        /// Writes the last raw report to the console.
        /// </summary>
        public void DebugScaleData()
        {
            if (_ultimo != null)
                Console.WriteLine("Scale data: " + BitConverter.ToString(_ultimo));
        }
    }
}
