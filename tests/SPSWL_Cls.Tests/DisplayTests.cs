/*
 * Checks each display job against the lines the port file holds afterwards: registering, labelling
 * and removing objects, composing and showing a template, slides, screen power, fonts, memory
 * accounting, macros and the error codes. Registering and composing add no lines; showing and
 * screen calls do, so each test can compare the whole file. The memory checks rely on each
 * registered file taking exactly its size in bytes.
 */
using System.IO;
using System.Text;
using ALVIRIO.SDK.PrinterDevice;
using Xunit;

namespace SPSWL_Cls.Tests
{
    /// <summary>
    /// The display's jobs through DisplayAPI on the stand-in, which writes what the screen shows
    /// to the port file.
    /// </summary>
    public class DisplayTests
    {
        /// <summary>
        /// A new instance is built for each test and the constructor opens the port, so every test
        /// starts with an empty port file and a freshly opened display.
        /// </summary>
        private readonly DisplayAPI display = new DisplayAPI();
        private readonly string port = Path.GetTempFileName();

        public DisplayTests()
        {
            display.OpenMonPrinter(OpenType.TYPE_DISPLAY, port);
        }

        /// <summary>
        /// Makes a temp file of size zero bytes; the size is what the memory checks count, as
        /// DisplayMemory shows with 1234 bytes.
        /// </summary>
        private static string NewFile(int size)
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[size]);
            return file;
        }

        [Fact]
        public void RegisteringListingLabellingAndRemoving()
        {
            Assert.Equal(ErrorCode.SUCCESS, display.RegisterTemplate(2, "Receipt", NewFile(100)));
            Assert.Equal(ErrorCode.SUCCESS, display.RegisterImageData(1, "Logo", NewFile(100)));
            Assert.Equal(ErrorCode.SUCCESS, display.RegisterSlideData(3, "Sale", NewFile(100)));
            // Registering a number already in use fails with ERR_EXIST, even with the same label.
            Assert.Equal(ErrorCode.ERR_EXIST, display.RegisterSlideData(3, "Sale", NewFile(100)));
            display.GetRegisteredStateList(ObjectType.TYPE_TEMPLATE, out RegisteredState[] states);
            // The list has one entry per number, 16 in all, at the number minus one: template 2
            // sits at states[1].
            Assert.Equal(16, states.Length);
            Assert.Equal(new[] { RegisteredState.STATE_UNREGISTERED, RegisteredState.STATE_REGISTERED, RegisteredState.STATE_UNREGISTERED }, states[0..3]);
            display.GetObjectLabel(ObjectType.TYPE_IMAGE, 1, out string label);
            Assert.Equal("Logo", label);
            display.GetObjectLabel(ObjectType.TYPE_SLIDE, 3, out label);
            Assert.Equal("Sale", label);
            Assert.Equal(ErrorCode.SUCCESS, display.UnregisterTemplate(2));
            Assert.Equal(ErrorCode.SUCCESS, display.UnregisterImageData(1));
            Assert.Equal(ErrorCode.SUCCESS, display.UnregisterSlideData(3));
            display.GetRegisteredStateList(ObjectType.TYPE_SLIDE, out states);
            Assert.DoesNotContain(RegisteredState.STATE_REGISTERED, states);
        }

        [Fact]
        public void ComposingAndShowingATemplate()
        {
            string image = NewFile(10);
            display.RegisterTemplate(1, "Receipt", NewFile(10));
            display.RegisterImageData(4, "Logo", image);
            // The second argument shows up as the slide in the shown line, and ShowTemplate's 3000
            // as its time.
            Assert.Equal(ErrorCode.SUCCESS, display.SelectTemplate(1, 2));
            Assert.Equal(ErrorCode.SUCCESS, display.SelectTemplateTextObject(1));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextData("Total 9,99 €"));
            // Each attribute setter applies to the selected text object; the expected line maps
            // the values, for example ALIGNMENT_RIGHT to 2, FONT_B to 1, 0xFF0000 to 16711680 and
            // CODE_PAGE_1252 to 16.
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextAlignment(PrintAlignment.ALIGNMENT_RIGHT));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextLeftMargin(3));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextBold(true));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextUnderline(true));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextSize(2, 3));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextFont(CharacterFont.FONT_B));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextRegisteredFont(RegisteredFont.FONT_OPTION));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextRightSpacing(4));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextColor(0xFF0000));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextLineSpacing(5));
            Assert.Equal(ErrorCode.SUCCESS, display.SetCodePage(CodePage.CODE_PAGE_1252));
            Assert.Equal(ErrorCode.SUCCESS, display.SetInternationalCharacter(InternationalCharactor.COUNTRY_GERMANY));
            // Object 5 is selected after all the attributes were set on object 1, and its line
            // shows every attribute at 0, so settings do not carry over to another object.
            Assert.Equal(ErrorCode.SUCCESS, display.SelectTemplateTextObject(5));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateTextBData(Encoding.ASCII.GetBytes("Thank you")));
            // Object 2 gets registered image 4, and the shown line carries that image's label and
            // file path.
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateImageData(2, 4));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateBarcodeData(3, Encoding.ASCII.GetBytes("4901234567894")));
            Assert.Equal(ErrorCode.SUCCESS, display.SetTemplateQrCodeData(4, ModuleSize.QR_MODULE_SIZE_3, ErrorCorrection.QR_ERROR_CORRECTION_M, QrDataMode.QRDATAMODE_8BITBYTE, true, Encoding.ASCII.GetBytes("https://example.com")));
            Assert.Equal(ErrorCode.SUCCESS, display.ShowTemplate(3000));
            // Objects were filled in the order 1, 5, 2, 3, 4 but appear by number; the true quiet
            // zone argument appears as quiet_zone=1.
            Assert.Equal(new[]
            {
                "template 1 \"Receipt\" slide 2 time 3000",
                "object 1 text \"Total 9,99 €\" alignment=2 left_margin=3 bold=1 underline=1 width=2 height=3 font=1 registered_font=1 right_spacing=4 color=16711680 line_spacing=5 code_page=16 international_character=2",
                "object 2 image 4 \"Logo\" " + image,
                "object 3 barcode \"4901234567894\"",
                "object 4 qrcode module_size=3 error_correction=M data_mode=B quiet_zone=1 \"https://example.com\"",
                "object 5 text \"Thank you\" alignment=0 left_margin=0 bold=0 underline=0 width=0 height=0 font=0 registered_font=0 right_spacing=0 color=0 line_spacing=0 code_page=0 international_character=0",
            }, File.ReadAllLines(port));
        }

        [Fact]
        public void ShowingASlide()
        {
            string slide = NewFile(10);
            display.RegisterSlideData(2, "Sale", slide);
            Assert.Equal(ErrorCode.SUCCESS, display.ShowSlide(2, 5000));
            // The slide line carries its number, label, file path and display time.
            Assert.Equal(new[] { "slide 2 \"Sale\" " + slide + " time 5000" }, File.ReadAllLines(port));
        }

        [Fact]
        public void TurningTheScreenOnAndOffAndStandingBy()
        {
            Assert.Equal(ErrorCode.SUCCESS, display.TurnOnScreen(true));
            Assert.Equal(ErrorCode.SUCCESS, display.TurnOnScreen(false));
            Assert.Equal(ErrorCode.SUCCESS, display.EnterStandbyMode());
            // TurnOnScreen(false) writes screen off, and EnterStandbyMode writes its own line.
            Assert.Equal(new[] { "screen on", "screen off", "screen standby" }, File.ReadAllLines(port));
        }

        [Fact]
        public void OptionFontAndUserDefinedCharacters()
        {
            Assert.Equal(ErrorCode.SUCCESS, display.RegisterOptionFont(0x20, 0x7E, 12, 24, NewFile(1000)));
            Assert.Equal(ErrorCode.SUCCESS, display.RegisterUserDefinedCharacter(NewFile(1000)));
            // Free memory is read with both 1000-byte files registered, so removing them must give
            // back 2000 bytes.
            display.GetMemory(MemoryArea.MEMORY_DISPLAY_USERMEMORY, out uint free);
            Assert.Equal(ErrorCode.SUCCESS, display.UnregisterOptionFont());
            Assert.Equal(ErrorCode.SUCCESS, display.UnregisterUserDefinedCharacter());
            display.GetMemory(MemoryArea.MEMORY_DISPLAY_USERMEMORY, out uint freed);
            Assert.Equal(free + 2000, freed);
            // With nothing left to remove, each unregister fails with ERR_NOT_FOUND.
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.UnregisterOptionFont());
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.UnregisterUserDefinedCharacter());
        }

        [Fact]
        public void DisplayMemory()
        {
            display.GetMemory(MemoryArea.MEMORY_DISPLAY_USERMEMORY, out uint empty);
            display.RegisterImageData(1, "Logo", NewFile(1234));
            Assert.Equal(ErrorCode.SUCCESS, display.GetMemory(MemoryArea.MEMORY_DISPLAY_USERMEMORY, out uint free));
            Assert.Equal(empty - 1234, free);
            // One byte more than what is free is refused with ERR_DISK_FULL.
            Assert.Equal(ErrorCode.ERR_DISK_FULL, display.RegisterImageData(2, "Photo", NewFile((int)free + 1)));
            Assert.Equal(ErrorCode.SUCCESS, display.Defragment(MemoryArea.MEMORY_DISPLAY_USERMEMORY));
            // Initializing the area frees all of it and unregisters the image, while Defragment
            // only has to succeed here.
            Assert.Equal(ErrorCode.SUCCESS, display.InitializeMemoryArea(MemoryArea.MEMORY_DISPLAY_USERMEMORY));
            display.GetMemory(MemoryArea.MEMORY_DISPLAY_USERMEMORY, out free);
            Assert.Equal(empty, free);
            display.GetRegisteredStateList(ObjectType.TYPE_IMAGE, out RegisteredState[] states);
            Assert.DoesNotContain(RegisteredState.STATE_REGISTERED, states);
        }

        [Fact]
        public void RecordingAndExecutingAMacro()
        {
            Assert.Equal(ErrorCode.SUCCESS, display.ControlMacroRegistration(1, MacroRegistrationFunction.MACRO_REGISTRATION_START));
            // Calls made while recording also run at once, so these two lines appear once now and
            // twice more from ExecuteMacro(1, 2): six lines in all.
            display.TurnOnScreen(true);
            display.EnterStandbyMode();
            Assert.Equal(ErrorCode.SUCCESS, display.ControlMacroRegistration(1, MacroRegistrationFunction.MACRO_REGISTRATION_REGIST));
            Assert.Equal(ErrorCode.SUCCESS, display.ExecuteMacro(1, 2));
            Assert.Equal(new[] { "screen on", "screen standby", "screen on", "screen standby", "screen on", "screen standby" }, File.ReadAllLines(port));
            Assert.Equal(ErrorCode.SUCCESS, display.ControlMacroRegistration(1, MacroRegistrationFunction.MACRO_REGISTRATION_CLEAR));
            // A cleared macro can no longer run and gives ERR_NOT_FOUND.
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.ExecuteMacro(1, 1));
        }

        [Fact]
        public void ResponseRequest()
        {
            Assert.Equal(ErrorCode.SUCCESS, display.GetResponseRequest(1, 1000));
        }

        [Fact]
        public void ErrorPaths()
        {
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.RegisterTemplate(1, "Receipt", port + ".missing"));
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.RegisterUserDefinedCharacter(port + ".missing"));
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.GetObjectLabel(ObjectType.TYPE_TEMPLATE, 1, out string label));
            // On failure the label comes back empty, not null.
            Assert.Equal("", label);
            display.GetResponseRequest(1, 1000);
            // This call succeeds in ResponseRequest, so the ERR_NOT_FOUND here is left from the
            // failures above.
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.LastError);
            // The failed registration above left template 1 unregistered, so selecting it fails
            // with ERR_NOT_FOUND.
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.SelectTemplate(1, 1));
            Assert.Equal(ErrorCode.ERR_NOT_FOUND, display.UnregisterImageData(1));
        }
    }
}
