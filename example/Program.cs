/*
 * Example host for CI_Panel: one window with the panel for one simulated device of the driver's
 * stand-in. The first argument names the measurement kind (边沿计数 频率 半周期 两边沿间隔 脉冲宽度
 * 线位置 角度位置; 频率 when none is given). Save writes the panel's settings to standard output.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ArtTechnology.ArtDAQ;
using CIPanel;

namespace CIPanelExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string kind = args.Length > 0 ? args[0] : "频率";

            DeviceAttribute device = new DeviceAttribute();
            device.nSampleMode[4] = 0x3;                                        // N采样, 连续采样
            device.nTimingSupt[4] = (uint)SampleClockTimingType.Change;         // 时钟类型可选
            device.nSupportTerm = 1u << 5;                                      // PFI
            device.iPFINum = 8;
            device.iCounterNum = 4;

            CI_Panel panel = new CI_Panel("CI_Task", kind, new List<string> { "Dev1(SIM)" },
                new List<string> { "Dev1/ctr0" }, new List<DeviceAttribute> { device });
            panel.Dock = DockStyle.Fill;
            panel.m_SaveParasDelegate += delegate
            {
                Print("CIChannelConfig", panel.CIChannelConfig);
                Print("CISampleParam", panel.CISampleParam);
            };

            Form form = new Form();
            form.Text = "CI_Panel " + kind;
            form.ClientSize = panel.Size;
            form.Controls.Add(panel);
            form.FormClosing += delegate { panel.CIPanel_PanelClosing(); };
            Application.Run(form);
        }

        // 输出公共字段，未启用的测量参数组不输出
        static void Print(string name, object value)
        {
            FieldInfo enable = value.GetType().GetField("bEnable");
            if (enable != null && !(bool)enable.GetValue(value))
            {
                return;
            }
            foreach (FieldInfo field in value.GetType().GetFields())
            {
                object fieldValue = field.GetValue(value);
                if (fieldValue != null && field.FieldType.IsValueType && !field.FieldType.IsPrimitive && !field.FieldType.IsEnum)
                {
                    Print(name + "." + field.Name, fieldValue);
                }
                else
                {
                    Console.WriteLine(name + "." + field.Name + " = " + fieldValue);
                }
            }
        }
    }
}
