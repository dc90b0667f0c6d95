/*
 * Reads the target level and the input and output paths from /l:, /i: and /o: arguments, loads the
 * input into an editor object, normalizes it toward the target, and exports the result as a
 * constant-bit-rate MP3. Before loading, the two static delegates are registered with the editor,
 * so that progress from loading, editing and encoding prints on one overwritten console line. Each
 * stage runs only when the stage before it returned ERROR_NOERROR, and the editor is disposed
 * after whichever outcome message is printed.
 */
using System;
using AudioSoundEditorApi;
using CmdArgsUtils;

// This sample demonstrates how to:
// - normalize sound level for the given file
// - export the final result in an output file in MP3 format
//
// Usage: 
//	NormalizeSoundlevel /l:<target_level_percentage> /o:<output_file> /i:<input_file>
// Parameters: 
//	<target_level_percentage> the normalization target level expressed in percentage
//  <output_file> the pathname of the output file
//  <input_file> the pathname of the input file
// Example: 
//  NormalizeSoundlevel /l:98 /o:"C:\file_normalized.mp3" /i:"c:\file_original.mp3"
namespace NormalizeSoundLevel
{
    class Program
    {
        /// <summary>
        /// Static fields keep these delegate instances reachable for the whole run after Main hands
        /// them to the editor.
        /// </summary>
        static CallbackPercentage addrCallbackPercentage = new CallbackPercentage(PercentageCallback);
        static CallbackEditPerc addrCallbackEditPercentage = new CallbackEditPerc(PercentageEditCallback);

        private static void ShowUsage()
        {
            Console.WriteLine("\r\nThis sample demonstrates how to:");
            Console.WriteLine(" - normalize sound level for the given file");
            Console.WriteLine(" - export the final result in an output file in MP3 format");

            Console.WriteLine("\r\nUsage: ");
            Console.WriteLine("\tNormalizeSoundlevel /l:<target_level_percentage> /o:<output_file> /i:<input_file>");
            Console.WriteLine("\r\nParameters: ");
            Console.WriteLine("\t<target_level_percentage> the normalization target level expressed in percentage");
            Console.WriteLine("\t<output_file> the pathname of the output file");
            Console.WriteLine("\t<input_file> the pathname of the input file");
            Console.WriteLine("\r\nExample: ");
            Console.WriteLine("\tNormalizeSoundlevel /l:98 /o:\"C:\\file_normalized.mp3\" /i:\"c:\\file_original.mp3\"");            
        }

        /// <summary>
        /// Prints only for decoding and encoding; any other operation returns before writing. The
        /// leading carriage return makes each update overwrite the last one, so a decode at 42
        /// reads "Loading percentage 42%".
        /// </summary>
        private static void PercentageCallback(enumOperationsWithPercentage nOperation, short nPercentage)
        {
            switch (nOperation)
            {
                case enumOperationsWithPercentage.optDataWorkerDecoding:
                    Console.Write("\rLoading ");
                    break;

                case enumOperationsWithPercentage.optEncoding:
                    Console.Write("\rExporting ");
                    break;

                default:
                    return;
            }
            Console.Write("percentage " + nPercentage.ToString() + "%");
        }

        /// <summary>
        /// The command value is ignored, so progress from every edit command appears under the same
        /// "Editing" label.
        /// </summary>
        private static void PercentageEditCallback(short nPercentage, enumSoundEditCommands nCommand)
        {
            Console.Write("\rEditing " + "percentage " + nPercentage.ToString() + "%");
        }

        static void Main(string[] args)
        {
            if (args == null)
            {
                Console.WriteLine("args is null");
                return;
            }

            // Running with no arguments prints the help text instead of processing anything.
            if (args.Length == 0)
            {
                ShowUsage();
                return;
            }

            // These three prefixes are handed to the extractor, and arguments that fail its prefix
            // check lead to the usage text.
            string[] args_prefix = { "/l:", "/i:", "/o:" };
            CmdArgExtractor cae = new CmdArgExtractor(args_prefix, '/', ':');

            if (!cae.ValidArgsPrefixes(args))
            {
                ShowUsage();
                return;
            }
            
            // Missing arguments keep these defaults: a target of 0 and empty paths, which are then
            // passed to the editor unchanged.
            int target = 0;
            string input_file = "";
            string output_file = "";

            // get the arguments
            string[,] all_args = cae.GetArgsTwoDimArray(args);
            // Row 0 of the array holds each argument's key letter and row 1 its value, so "/l:98"
            // gives key "l" and value "98". Unknown keys are skipped, and a repeated key keeps its
            // last value.
            for (int i = 0; i < all_args.GetLength(1); i++)
            {
                switch (all_args[0, i])
                {
                    case "l":
                        // A non-numeric level such as "/l:abc" makes Convert.ToInt32 throw a
                        // FormatException, which ends the program before the editor is created.
                        target = Convert.ToInt32(all_args[1, i]);
                        break;

                    case "o":
                        output_file = all_args[1, i];
                        break;

                    case "i":
                        input_file = all_args[1, i];
                        break;
                }
            }

            // create the AudioSoundEditorApi object
            AudioSoundEditorApi.AudioSoundEditorApi audio_editor = new AudioSoundEditorApi.AudioSoundEditorApi();

            // any audio errors will be shown (if any) will be shown by the dll itself through MessageBox calls
            audio_editor.InitEditor();

            // fill in the delegates for the percentages callbacks (so that the console can show such percentages)
            audio_editor.CallbackPercentageSet(addrCallbackPercentage);
            audio_editor.CallbackEditPercSet(addrCallbackEditPercentage);

            Console.WriteLine("Loading " + input_file);
            enumErrorCodes err = audio_editor.LoadSound(input_file);
            if (err == enumErrorCodes.ERROR_NOERROR)
            {
                // normalize to target
                Console.WriteLine("\r\nNormalizing " + input_file);
                // Runs only after a successful load, passing the parsed target percentage through
                // unchanged.
                err = audio_editor.Effects.NormalizationToTargetApply(0, -1, target, 100.0f, 100.0f);
                if (err == enumErrorCodes.ERROR_NOERROR)
                {
                    // encode settings
                    audio_editor.EncodeFormats.FormatToUse = enumEncodingFormats.EF_MP3;
                    audio_editor.EncodeFormats.MP3.EncodeMode = enumMp3EncodeModes.EM_CBR;
                    // 128000 bits per second, i.e. 128 kbps.
                    audio_editor.EncodeFormats.MP3.CBR = 128000;

                    // export
                    Console.WriteLine("\r\nExporting...");
                    err = audio_editor.ExportToFile(44100, 2, 0, 0, -1, output_file);
                    // Each failing stage prints its enumErrorCodes value and skips every later
                    // stage.
                    if (err == enumErrorCodes.ERROR_NOERROR)
                        Console.WriteLine("\r\nExporting of " + output_file + " succeded");
                    else
                        Console.WriteLine("\r\nExporting failed due to error " + err);
                }
                else
                    Console.WriteLine("\r\nNormalization of file " + input_file + " failed due to error " + err);
            }
            else
                Console.WriteLine("\r\nLoading of file " + input_file + " failed due to error " + err);

            // Reached after success or after any stage's failure, because failures only print a
            // message and fall through.
            audio_editor.Dispose();
        }
    }
}
