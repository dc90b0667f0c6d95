/*
 * Lets the user pick an audio input device from a console menu, then shows its left and right peak
 * levels as a text VU meter until Enter is pressed. Main sets up the recorder object, registers
 * the two callbacks and lists the devices. It then reads a choice and starts capture from that
 * device without encoding. RecorderCallback draws the header when monitoring starts or stops, and
 * VUMeterCallback rewrites the bar row below it on each level change.
 */
namespace InputMonitorCmdLine
{
    using System;
    using AudioSoundRecorderApi;

    class Program
    {
        static AudioSoundRecorderApiObj m_audioRecorderAPI = new AudioSoundRecorderApiObj();
        /// <summary>
        /// The callbacks are held in static fields so the delegate objects handed to the recorder
        /// stay referenced for the whole run.
        /// </summary>
        static AudioSoundRecorderApi.CallbackForRecorderEvents addrCallbackForRecorderEvents = RecorderCallback;
        static AudioSoundRecorderApi.CallbackVuMeterValueChange addrCallbackVuMeterValueChange = VUMeterCallback;
        /// <summary>
        /// Copy of the validated choice, read by RecorderCallback to name the device; it stays 0
        /// until Main sets it.
        /// </summary>
        static int m_nSelectedDevice = 0;

        private static void RecorderCallback(AudioSoundRecorderApi.enumRecorderEvents nEvent, int nData1, int nData2, int nDataHigh3, int nDataLow3, int nDataHigh4, int nDataLow4)
        {
            switch (nEvent)
            {
                case AudioSoundRecorderApi.enumRecorderEvents.MONITORING_STARTED:
                    Console.Clear();
                    Console.WriteLine("Monitoring audio level from input device " + m_audioRecorderAPI.GetInputDeviceDesc((short)m_nSelectedDevice));
                    Console.WriteLine("");
                    Console.WriteLine("          VU-Meter");
                    Console.WriteLine("");
                    break;
                case AudioSoundRecorderApi.enumRecorderEvents.MONITORING_STOPPED:
                    Console.Clear();
                    Console.WriteLine("Monitoring stopped");
                    break;
            }//switch
        }//RecorderCallback

        private static void VUMeterCallback(short nPeakLeft, short nPeakRight)
        {
            // Row 4 is the blank line under the "VU-Meter" title written by the MONITORING_STARTED
            // branch, so each call overwrites the previous bars in place.
            Console.SetCursorPosition(0, 4);
            Console.Write("\r");

            // Thresholds fall by two thirds, from 27204 through 18136, 12090 and so on down to
            // 209, giving 13 cells with the loudest on the left. A peak of 5000 prints 5 spaces,
            // then 8 '#', so the left bar fills toward the centre.
            int nMax = 27204;
            for (; nMax > 200; nMax = nMax * 2 / 3)
            {
                if (nPeakLeft >= nMax) Console.Write("#");
                else Console.Write(" ");
            }//for nMax
            // Gap between the left and right bars.
            Console.Write(" ");
            nMax = 210;
            // The same 13 thresholds in rising order (210, 315 … 27204, stopping before 40806), so
            // the right bar mirrors the left and grows outward from the centre.
            for (; nMax < 32768; nMax = nMax * 3 / 2)
            {
                if (nPeakRight >= nMax) Console.Write("#");
                else Console.Write(" ");
            }//for nMax

        }//VUMeterCallback

        static void Main(string[] args)
        {
            m_audioRecorderAPI.InitRecordingSystem();
            m_audioRecorderAPI.CallbackForRecorderEventsSet(addrCallbackForRecorderEvents);
            m_audioRecorderAPI.CallbackVuMeterValueChangeSet(addrCallbackVuMeterValueChange);
            // Created with a zero handle.
            m_audioRecorderAPI.DisplayVUMeter.Create(IntPtr.Zero);

            Console.WriteLine("Select the device to monitor from the list below by entering the corresponding number and pressing the \"Enter\" key or digit 'exit' to close the program");
            Console.WriteLine(" ");

            int nDevicesCount = m_audioRecorderAPI.GetInputDevicesCount();
            for (int nDevice = 0; nDevice < nDevicesCount; nDevice++)
            {
                string sMenuItem = nDevice.ToString() + " - " + m_audioRecorderAPI.GetInputDeviceDesc((short)nDevice);
                Console.WriteLine(sMenuItem);
            }//for nDevice

            Console.WriteLine(" ");
            ConsoleKeyInfo kInfo = new ConsoleKeyInfo();

            bool bExit = false;
            int nSelectedDevice = 0;
            string sUserChoice;
            // Leaves on "exit" in any letter case, on end of input or on an index in range. Text
            // that is not a number is ignored and another line is read.
            while(true)
            {
                sUserChoice = Console.ReadLine();
                // ReadLine returns null at end of input, which closes the program as "exit" does.
                if (sUserChoice == null) sUserChoice = "exit";
                sUserChoice = sUserChoice.ToLower();
                if (sUserChoice == "exit")
                {
                    bExit = true;
                    break;
                }//if sUserChoice

                if (int.TryParse(sUserChoice,out nSelectedDevice))
                {
                    if (nSelectedDevice >= 0 && nSelectedDevice < nDevicesCount) break;

                    Console.WriteLine(nSelectedDevice.ToString() + " is not a valid device; please, enter a number between 0 and " + (nDevicesCount - 1).ToString());
                    continue;
                }//if int.TryParse
            }//while

            if (!bExit)
            {
                m_nSelectedDevice = nSelectedDevice;
                m_audioRecorderAPI.EncodeFormats.ForRecording = enumEncodingFormats.NOT_ENCODED;

                enumErrorCodes nError = m_audioRecorderAPI.StartFromDirectSoundDevice((short)nSelectedDevice, 0, "");
                if (nError == enumErrorCodes.ERROR_NOERROR)
                {
                    // kInfo starts with a default key, so the loop runs at least once. Keys other
                    // than Enter are read without echo and dropped, and ConsoleWait(50) runs
                    // between polls when no key is waiting.
                    while (kInfo.Key != ConsoleKey.Enter)
                    {
                        if (Console.KeyAvailable)
                        {
                            kInfo = Console.ReadKey(true);
                        }
                        else
                        {
                            m_audioRecorderAPI.ConsoleWait(50);
                        }//if Console.KeyAvailable
                    }//while kInfo.Key != ConsoleKey.Enter

                    m_audioRecorderAPI.Stop();
                }
                else
                {
                    Console.WriteLine("Cannot start monitoring on device " + m_audioRecorderAPI.GetInputDeviceDesc((short)nSelectedDevice) + " due to error " + nError.ToString());
                }//if nError
            }//if !bExit

            // Reached after Stop, after a failed start and on exit alike.
            m_audioRecorderAPI.Dispose();

        }//Main
    }//Class Program
}//namespace
