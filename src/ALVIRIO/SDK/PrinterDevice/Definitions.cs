using System;
using System.Runtime.InteropServices;

namespace ALVIRIO.SDK.PrinterDevice
{
	/// <summary>
	/// Status word reported through FncCbStatus. Each member is one bit, so several can be set at
	/// once; test a condition with a mask or HasFlag, not with equality. The underlying type is
	/// uint because ASB_NO_RESPONSE uses bit 31, which would be the sign bit of an int.
	/// </summary>
	[Flags]
	public enum ASB : uint
	{
		/// <summary>
		/// Bit 0 (value 1). Several error bits can be set together with other status bits in the
		/// same word.
		/// </summary>
		ASB_VP_ERR = 1u,

		ASB_HARDWARE_ERR = 2u,

		ASB_HEAD_TEMPERATUR_ERR = 4u,

		/// <summary>
		/// The error bits in the low byte (1, 2, 4, 8, 0x40) are separate from the paper bits 0x10
		/// and 0x20. A paper warning can be reported with no error bit set.
		/// </summary>
		ASB_AUTOCUTTER_ERR = 8u,

		/// <summary>
		/// Both paper bits can be set at the same time, so a check for "near end" should not assume
		/// "end" is clear.
		/// </summary>
		ASB_RECEIPT_END = 0x10u,

		ASB_RECEIPT_NEAR_END = 0x20u,

		ASB_MARK_PAPER_JAM_ERR = 64u,

		/// <summary>
		/// The cover bit can appear together with any of the error bits.
		/// </summary>
		ASB_COVER_OPEN = 0x80u,

		ASB_PAPER_FEED = 0x100u,

		/// <summary>
		/// There is no member for 0x200, so the sequence jumps from ASB_PAPER_FEED (0x100) to
		/// 0x400.
		/// </summary>
		ASB_NOW_PRINTING = 0x400u,

		ASB_RETURN_WAITING = 0x800u,

		/// <summary>
		/// Bits 0x1000 through 0x4000 have no members, so 0x8000 directly follows 0x800.
		/// </summary>
		ASB_DRAWER_KICK = 0x8000u,

		ASB_FLASH_MEMORY_REWRITING = 0x10000u,

		ASB_CG_FONT = 0x40000u,

		/// <summary>
		/// The four battery members are separate bits (0x100000, 0x200000, 0x400000, 0x800000).
		/// Test each one on its own rather than reading them as a single numeric level.
		/// </summary>
		ASB_BATTERY_LOW = 0x100000u,

		ASB_BATTERY_MIDDLE = 0x200000u,

		ASB_BATTERY_FULL = 0x400000u,

		ASB_BATTERY_ERR = 0x800000u,

		/// <summary>
		/// Bits 0x1000000 through 0x10000000 have no names here, so a status can hold bits that
		/// ToString shows only as a number.
		/// </summary>
		ASB_AUTORECOVER_ERR = 0x20000000u,

		/// <summary>
		/// The two recover-related bits (0x20000000 and 0x40000000) are distinct, so an error can
		/// show either bit or both.
		/// </summary>
		ASB_UNRECOVER_ERR = 0x40000000u,

		/// <summary>
		/// Top bit (0x80000000). Cast the status to int and this value turns negative, so keep
		/// comparisons in uint.
		/// </summary>
		ASB_NO_RESPONSE = 0x80000000u,
	}

	/// <summary>
	/// Enumeration types of character fonts
	/// </summary>
	public enum CharacterFont
	{
		/// <summary>
		/// Standard font
		/// </summary>
		FONT_A,

		/// <summary>
		/// Small font
		/// </summary>
		FONT_B
	}

	/// <summary>
	/// Enumeration types of code pages
	/// </summary>
	public enum CodePage
	{
		/// <summary>
		/// U.S.A
		/// </summary>
		CODE_PAGE_437,

		/// <summary>
		/// Katakana
		/// </summary>
		CODE_PAGE_KATAKANA,

		/// <summary>
		/// Multilingual
		/// </summary>
		CODE_PAGE_850,

		/// <summary>
		/// Portuguese
		/// </summary>
		CODE_PAGE_860,

		/// <summary>
		/// French-Canadian
		/// </summary>
		CODE_PAGE_863,

		/// <summary>
		/// Nordic
		/// </summary>
		CODE_PAGE_865,

		/// <summary>
		/// Turkish
		/// </summary>
		CODE_PAGE_857 = 13,

		/// <summary>
		/// Greek
		/// </summary>
		CODE_PAGE_737 = 14,

		/// <summary>
		/// Western European
		/// </summary>
		CODE_PAGE_1252 = 16,

		/// <summary>
		/// Russian
		/// </summary>
		CODE_PAGE_866 = 17,

		/// <summary>
		/// Czech
		/// </summary>
		CODE_PAGE_852 = 18,

		/// <summary>
		/// Multilingual with the euro symbol
		/// </summary>
		CODE_PAGE_858 = 19,

		/// <summary>
		/// Cyrillic
		/// </summary>
		CODE_PAGE_855 = 34,

		/// <summary>
		/// Arabian
		/// </summary>
		CODE_PAGE_864 = 37,

		/// <summary>
		/// Eastern Europe
		/// </summary>
		CODE_PAGE_1250 = 45,

		/// <summary>
		/// Cyrillic
		/// </summary>
		CODE_PAGE_1251 = 46,

		/// <summary>
		/// Greek
		/// </summary>
		CODE_PAGE_1253 = 47,

		/// <summary>
		/// Turkish
		/// </summary>
		CODE_PAGE_1254 = 48
	}

	/// <summary>
	/// Enumeration of counter index
	/// </summary>
	public enum CounterIndex
	{
		/// <summary>
		/// Total number of sent lines
		/// </summary>
		ROLL_FEED_LINES = 20,

		/// <summary>
		/// Number of times that head was replaced
		/// </summary>
		ROLL_HEAD_CHARGE = 21,

		/// <summary>
		/// Cutter usage count (For RF King model)
		/// </summary>
		PAPER_CUT = 50,

		/// <summary>
		/// Roll paper printer operation time (For RF King model)
		/// </summary>
		OPERATION_TIME = 70
	}

	/// <summary>
	/// Numbering starts at 1, so DRAWER_2 = 2 and the value matches the drawer number. 0 is not a
	/// member.
	/// </summary>
	public enum Drawer
	{
		/// <summary>
		/// Initiate opening of drawer 1
		/// </summary>
		DRAWER_1 = 1,

		/// <summary>
		/// Initiate opening of drawer 2
		/// </summary>
		DRAWER_2
	}

	/// <summary>
	/// Enumration of ErrorCode
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// The device is not ready
		/// </summary>
		ERR_NOT_READY = -1110,

		/// <summary>
		/// Can't Find Feature Type
		/// </summary>
		ERR_UNKNOWN_FEATURE = -1100,

		/// <summary>
		/// The power supply is not on
		/// </summary>
		ERR_BAD_ENVIRONMENT = -1090,

		/// <summary>
		/// Printer in wrong mode
		/// </summary>
		ERR_INVALID_PRINTER_STATE = -1080,

		/// <summary>
		/// Condition not in driver
		/// </summary>
		ERR_UNKNOWN_PORT = -1070,

		/// <summary>
		/// Job is in progress.
		/// </summary>
		ERR_PRINTER_HAS_JOBS_QUEUED = -1060,

		/// <summary>
		/// Operation cancel error
		/// </summary>
		ERR_CANCELLED = -1050,

		/// <summary>
		/// The write process failed
		/// </summary>
		ERR_WRITE_FAULT = -1040,

		/// <summary>
		/// The read process failed
		/// </summary>
		ERR_READ_FAULT = -1030,

		/// <summary>
		/// Invalid data.
		/// </summary>
		ERR_INVALID_DATA = -1020,

		/// <summary>
		/// The device is already unlocked
		/// </summary>
		ERR_UNLOCKED = -1010,

		/// <summary>
		/// The device is already locked
		/// </summary>
		ERR_LOCKED = -1000,

		/// <summary>
		/// Scan execution error
		/// </summary>
		ERR_NOT_EXEC = -470,

		/// <summary>
		/// The maximum width is over
		/// </summary>
		ERR_LINE_OVERFLOW = -460,

		/// <summary>
		/// Failure in scanning (image recognition)
		/// </summary>
		ERR_SCAN = -450,

		/// <summary>
		/// Failure in recognizing MICR characters
		/// </summary>
		ERR_MICR = -440,

		/// <summary>
		/// Fatal error
		/// </summary>
		ERR_ABORT = -430,

		/// <summary>
		/// Process can't be initiated
		/// </summary>
		ERR_THREAD = -420,

		/// <summary>
		/// Reset failed
		/// </summary>
		ERR_RESET = -400,

		/// <summary>
		/// Device is pausing printing
		/// </summary>
		ERR_SPL_PAUSED = -370,

		/// <summary>
		/// The file for the device does not exist
		/// </summary>
		ERR_SPL_NOT_EXIST = -350,

		/// <summary>
		/// The SSL file does not exist.
		/// </summary>
		ERR_SS_NOT_EXIST = ERR_PH_NOT_EXIST,

		/// <summary>
		/// The file does not exist
		/// </summary>
		ERR_PH_NOT_EXIST = -340,

		/// <summary>
		/// Failed to register when scanning
		/// </summary>
		ERR_EXEC_SCAN = -330,

		/// <summary>
		/// Failed to register when recognizing MICR characters
		/// </summary>
		ERR_EXEC_MICR = -320,

		/// <summary>
		/// Failed to run the function
		/// </summary>
		ERR_EXEC_FUNCTION = -310,

		/// <summary>
		/// Doesn't receive the print request from the host
		/// </summary>
		ERR_PAPERINSERT_TIMEOUT = -300,

		/// <summary>
		/// Specified image file does not exist
		/// </summary>
		ERR_IMAGE_FILEREAD = -290,

		/// <summary>
		/// Failed to recognize image
		/// </summary>
		ERR_WORKAREA_FAILED = -280,

		/// <summary>
		/// Unknown image format
		/// </summary>
		ERR_WORKAREA_UNKNOWNFORMAT = -270,

		/// <summary>
		/// Failed to secure memory area for image recognition
		/// </summary>
		ERR_WORKAREA_NO_MEMORY = -260,

		/// <summary>
		/// Failed to scan image
		/// </summary>
		ERR_IMAGE_FAILED = -250,

		/// <summary>
		/// Unknown image format
		/// </summary>
		ERR_IMAGE_UNKNOWNFORMAT = -240,

		/// <summary>
		/// Failed to open image file
		/// </summary>
		ERR_IMAGE_FILEOPEN = -230,

		/// <summary>
		/// File doesn't exist
		/// </summary>
		ERR_NOT_FOUND = -220,

		/// <summary>
		/// The file already exists
		/// </summary>
		ERR_EXIST = -210,

		/// <summary>
		/// Failed SetCropAreaed
		/// </summary>
		ERR_CROPAREAID = -200,

		/// <summary>
		/// Number of forms registered in template is over
		/// </summary>
		ERR_ENTRY_OVER = -190,

		/// <summary>
		/// There is no slide data
		/// </summary>
		ERR_NO_IMAGE = -180,

		/// <summary>
		/// No space left on the disk that is being saved
		/// </summary>
		ERR_DISK_FULL = -170,

		/// <summary>
		/// Unable to enter or exit the enabled state
		/// </summary>
		ERR_ENABLE = -160,

		/// <summary>
		/// Failed to open registry
		/// </summary>
		ERR_REGISTRY = -150,

		/// <summary>
		/// Receiving buffer is full
		/// </summary>
		ERR_BUFFER_OVER_FLOW = -140,

		/// <summary>
		/// Callback function is not in the process of calling
		/// </summary>
		ERR_WITHOUT_CB = -130,

		/// <summary>
		/// Device is opened by different driver
		/// </summary>
		ERR_NON_TARGETTED_DRIVER = -120,

		/// <summary>
		/// Device is not connected, or is powered off
		/// </summary>
		ERR_OFFLINE = -110,

		/// <summary>
		/// Device driver does't support the function
		/// </summary>
		ERR_NOT_SUPPORT = -100,

		/// <summary>
		/// Parameter is invalid
		/// </summary>
		ERR_PARAM = -90,

		/// <summary>
		/// Permission error
		/// </summary>
		ERR_ACCESS = -80,

		/// <summary>
		/// Exceeded wait time
		/// </summary>
		ERR_TIMEOUT = -70,

		/// <summary>
		/// Handle is invalid
		/// </summary>
		ERR_HANDLE = -60,

		/// <summary>
		/// Memory is not enough
		/// </summary>
		ERR_NO_MEMORY = -50,

		/// <summary>
		/// Device driver is not selected
		/// </summary>
		ERR_NO_TARGET = -40,

		/// <summary>
		/// Device specified doesn't exist
		/// </summary>
		ERR_NO_PRINTER = -30,

		/// <summary>
		/// Device is opened already
		/// </summary>
		ERR_OPENED = -20,

		/// <summary>
		/// Device driver type is invalid
		/// </summary>
		ERR_TYPE = -10,

		/// <summary>
		/// The process is successful
		/// </summary>
		SUCCESS = 0,

		/// <summary>
		/// The process is successful; DisplayAPI's name for SUCCESS.
		/// </summary>
		ERR_SUCCESS = SUCCESS
	}

	/// <summary>
	/// Each value is the ASCII code of the level letter in its name. For example,
	/// QR_ERROR_CORRECTION_H = 72 = 'H' and QR_ERROR_CORRECTION_Q = 81 = 'Q'. The members are
	/// therefore not ordered by strength of correction.
	/// </summary>
	public enum ErrorCorrection
	{
		QR_ERROR_CORRECTION_H = 72,

		QR_ERROR_CORRECTION_L = 76,

		QR_ERROR_CORRECTION_M = 77,

		QR_ERROR_CORRECTION_Q = 81
	}

	/// <summary>
	/// The types of device functions
	/// </summary>
	public enum Feature
	{
		/// <summary>
		/// Whether the internal buzzer is supported
		/// </summary>
		BUZZER,

		/// <summary>
		/// Whether the external buzzer is supported
		/// </summary>
		EXT_BUZZER
	}

	/// <summary>
	/// Callback function for the device status monitoring function, OnSdsStatus calls this delegate.
	/// </summary>
	/// <param name="status">
	/// The device status at the time the notification occured.
	/// </param>
	/// <returns>
	/// It must return zero.
	/// </returns>
	public delegate int FncCbStatus(uint status);

	/// <summary>
	/// Values 0–12 follow one after another. COUNTRY_ARABIA is set to 17, so 13–16 have no members.
	/// </summary>
	public enum InternationalCharactor
	{
		/// <summary>
		/// U.S.A
		/// </summary>
		COUNTRY_USA,

		/// <summary>
		/// France
		/// </summary>
		COUNTRY_FRANCE,

		/// <summary>
		/// Germany
		/// </summary>
		COUNTRY_GERMANY,

		/// <summary>
		/// U.K
		/// </summary>
		COUNTRY_ENGLAND,

		/// <summary>
		/// Denmark+
		/// </summary>
		COUNTRY_DENMARK_1,

		/// <summary>
		/// Sweden
		/// </summary>
		COUNTRY_SWEDEN,

		/// <summary>
		/// Italy
		/// </summary>
		COUNTRY_ITALY,

		/// <summary>
		/// Spain
		/// </summary>
		COUNTRY_SPAIN,

		/// <summary>
		/// Japan
		/// </summary>
		COUNTRY_JAPAN,

		/// <summary>
		/// Norway
		/// </summary>
		COUNTRY_NORWAY,

		/// <summary>
		/// Denmark
		/// </summary>
		COUNTRY_DENMARK_2,

		/// <summary>
		/// Spain
		/// </summary>
		COUNTRY_SPAIN_2,

		/// <summary>
		/// Latin America
		/// </summary>
		COUNTRY_LATIN_AMERICA,

		/// <summary>
		/// Arabia
		/// </summary>
		COUNTRY_ARABIA = 17
	}

	/// <summary>
	/// Enumration of Macro Registration Function
	/// </summary>
	public enum MacroRegistrationFunction
	{
		/// <summary>
		/// Macro registration start
		/// </summary>
		MACRO_REGISTRATION_START,

		/// <summary>
		/// Macro registration regist
		/// </summary>
		MACRO_REGISTRATION_REGIST,

		/// <summary>
		/// Macro registration clear
		/// </summary>
		MACRO_REGISTRATION_CLEAR
	}

	/// <summary>
	/// This is the only member, and its value is 1; 0 is not a member.
	/// </summary>
	public enum MemoryArea
	{
		/// <summary>
		/// user memory area for the customer display.
		/// </summary>
		MEMORY_DISPLAY_USERMEMORY = 1
	}

	/// <summary>
	/// Value 1 has no member. Because of that gap, each member from QR_MODULE_SIZE_2 on carries the
	/// number in its name: QR_MODULE_SIZE_3 is 3 and QR_MODULE_SIZE_11 is 11.
	/// </summary>
	public enum ModuleSize
	{
		/// <summary>
		/// Zero is the only value below 2. Casting the integer 1 to this enum gives a value with no
		/// name.
		/// </summary>
		QR_MODULE_SIZE_0 = 0,

		QR_MODULE_SIZE_2 = 2,

		QR_MODULE_SIZE_3,

		QR_MODULE_SIZE_4,

		QR_MODULE_SIZE_5,

		QR_MODULE_SIZE_6,

		QR_MODULE_SIZE_7,

		QR_MODULE_SIZE_8,

		QR_MODULE_SIZE_9,

		QR_MODULE_SIZE_10,

		QR_MODULE_SIZE_11
	}

	/// <summary>
	/// Numbering starts at 1: TYPE_TEMPLATE = 1, TYPE_SLIDE = 2, TYPE_IMAGE = 3.
	/// </summary>
	public enum ObjectType
	{
		/// <summary>
		/// Forms
		/// </summary>
		TYPE_TEMPLATE = 1,

		/// <summary>
		/// Slide
		/// </summary>
		TYPE_SLIDE,

		/// <summary>
		/// Image
		/// </summary>
		TYPE_IMAGE
	}

	/// <summary>
	/// Types of opened devices
	/// </summary>
	public enum OpenType
	{
		/// <summary>
		/// Printer
		/// </summary>
		TYPE_PRINTER = 2,

		/// <summary>
		/// Customer display
		/// </summary>
		TYPE_DISPLAY,

		/// <summary>
		/// Barcode reader
		/// </summary>
		TYPE_BARCODE_SCANNER
	}

	/// <summary>
	/// Types of print position
	/// </summary>
	public enum PrintAlignment
	{
		/// <summary>
		/// Left
		/// </summary>
		ALIGNMENT_LEFT,

		/// <summary>
		/// Center
		/// </summary>
		ALIGNMENT_CENTER,

		/// <summary>
		/// Right
		/// </summary>
		ALIGNMENT_RIGHT
	}

	/// <summary>
	/// Implicit values: MODE_MARK = 0, MODE_NONE_MARK = 1.
	/// </summary>
	public enum PrintSmartLabelMode
	{
		MODE_MARK,

		MODE_NONE_MARK
	}

	/// <summary>
	/// Types of printer ID
	/// </summary>
	public enum PrinterId
	{
		/// <summary>
		/// Device name (For information only)
		/// </summary>
		DEVICE = 1,

		/// <summary>
		/// Device type (For information only)
		/// </summary>
		TYPE = 2,

		/// <summary>
		/// Device ROM version (For information only)
		/// </summary>
		ROM_VER,

		/// <summary>
		/// Firmware main version (For information)
		/// </summary>
		FW_VER_MAIN = 65,

		/// <summary>
		/// Manufacturer's name (For information only)
		/// </summary>
		MFG = 66,

		/// <summary>
		/// Model name (For information only)
		/// </summary>
		MDL = 67,

		/// <summary>
		/// Device language (CHINA, JAPANESE, ENGLISH) (For information only)
		/// </summary>
		FONT = 69,

		/// <summary>
		/// Firmware boot version (For information)
		/// </summary>
		FW_VER_BOOT = 97,

		/// <summary>
		/// Firmware boot check total (For information)
		/// </summary>
		FW_SUM_BOOT = 98,

		/// <summary>
		/// Firmware main check total (For information)
		/// </summary>
		FW_SUM_MAIN = 99,

		/// <summary>
		/// Firmware total (For information)
		/// </summary>
		FW_SUM = 100
	}

	/// <summary>
	/// Members are grouped by tens: 10–18 start of document, 20–28 start of page, 30–38 end of
	/// page, 40–48 end of document, and 50–54 page layout. The gaps within a group (22–24, 32–34)
	/// have no members, so don't iterate this range as if it were contiguous.
	/// </summary>
	public enum PropertyId
	{
		INIT = 1,

		/// <summary>
		/// Implicit numbering continues from INIT = 1, so SPEED = 2, MARGIN = 3, and so on up to
		/// CUT_FEED = 9.
		/// </summary>
		SPEED,

		MARGIN,

		DENSITY,

		DIRECTION,

		REDUCTION,

		CUT,

		MARK_FEED,

		CUT_FEED,

		/// <summary>
		/// The explicit value equals what implicit numbering would give here. It marks where the
		/// start-of-document group begins.
		/// </summary>
		START_DOC_LOGO = 10,

		START_DOC_LOGO_KEY,

		START_DOC_DRAWER,

		START_DOC_DRAWER_ON,

		START_DOC_DRAWER_OFF,

		START_DOC_CMD,

		START_DOC_BACK_FEED,

		START_DOC_FEED,

		START_DOC_BUZZER,

		START_PAGE_LOGO = 20,

		START_PAGE_LOGO_KEY,

		START_PAGE_CMD = 25,

		START_PAGE_BACK_FEED,

		START_PAGE_FEED,

		START_PAGE_BUZZER,

		END_PAGE_LOGO = 30,

		END_PAGE_LOGO_KEY,

		END_PAGE_CMD = 35,

		END_PAGE_BACK_FEED,

		END_PAGE_FEED,

		END_PAGE_BUZZER,

		END_DOC_LOGO = 40,

		END_DOC_LOGO_KEY,

		END_DOC_DRAWER,

		END_DOC_DRAWER_ON,

		END_DOC_DRAWER_OFF,

		END_DOC_CMD,

		END_DOC_BACK_FEED,

		END_DOC_FEED,

		END_DOC_BUZZER,

		PAPER_SIZE = 50,

		ORIENTATION,

		COLOR_MODE,

		WATERMARK,

		WATERMARK_KEY,

		PRESET = 60,

		/// <summary>
		/// The external buzzer ids are 100 above their group bases: START_DOC_EXT_BUZZER = 110
		/// matches START_DOC_LOGO = 10, and END_DOC_EXT_BUZZER = 140 matches END_DOC_LOGO = 40.
		/// Each _PRT member is its partner + 1.
		/// </summary>
		START_DOC_EXT_BUZZER = 110,

		START_DOC_EXT_BUZZER_PRT,

		START_PAGE_EXT_BUZZER = 120,

		START_PAGE_EXT_BUZZER_PRT,

		END_PAGE_EXT_BUZZER = 130,

		END_PAGE_EXT_BUZZER_PRT,

		END_DOC_EXT_BUZZER = 140,

		END_DOC_EXT_BUZZER_PRT
	}

	/// <summary>
	/// The value times 100 gives the pulse length in milliseconds. For example, TIME_500 = 5 gives
	/// 500 ms. Numbering starts at 1, so 0 has no member.
	/// </summary>
	public enum Pulse
	{
		/// <summary>
		/// 100 ms
		/// </summary>
		TIME_100 = 1,

		/// <summary>
		/// 200 ms
		/// </summary>
		TIME_200,

		/// <summary>
		/// 300 ms
		/// </summary>
		TIME_300,

		/// <summary>
		/// 400 ms
		/// </summary>
		TIME_400,

		/// <summary>
		/// 500 ms
		/// </summary>
		TIME_500,

		/// <summary>
		/// 600 ms
		/// </summary>
		TIME_600,

		/// <summary>
		/// 700 ms
		/// </summary>
		TIME_700,

		/// <summary>
		/// 800 ms
		/// </summary>
		TIME_800
	}

	/// <summary>
	/// As with ErrorCorrection, each value is the ASCII code of a letter: 65 = 'A', 66 = 'B', 75 =
	/// 'K', 77 = 'M', 78 = 'N'. A plain (int) cast yields that code, not an index.
	/// </summary>
	public enum QrDataMode
	{
		/// <summary>
		/// Alpha Numeric data
		/// </summary>
		QRDATAMODE_ALPHANUMERIC = 65,

		/// <summary>
		/// 8 bit octet data
		/// </summary>
		QRDATAMODE_8BITBYTE = 66,

		/// <summary>
		/// Kanji data
		/// </summary>
		QRDATAMODE_KANJI = 75,

		/// <summary>
		/// Mixture of Alpha Numeric, 8 bit octet and Kanji data
		/// </summary>
		QRDATAMODE_MIXTURE = 77,

		/// <summary>
		/// Numeric data
		/// </summary>
		QRDATAMODE_NUMERIC = 78
	}

	/// <summary>
	/// Enumeration types of printer registered font
	/// </summary>
	public enum RegisteredFont
	{
		/// <summary>
		/// Standard font
		/// </summary>
		FONT_STANDARD,

		/// <summary>
		/// Optional font
		/// </summary>
		FONT_OPTION
	}

	/// <summary>
	/// Enumeration types of printer registration state
	/// </summary>
	public enum RegisteredState
	{
		/// <summary>
		/// Unregistered
		/// </summary>
		STATE_UNREGISTERED,

		/// <summary>
		/// Registered
		/// </summary>
		STATE_REGISTERED
	}
}
