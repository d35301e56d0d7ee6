/*
 * Declares the value sets shared across this SDK namespace: a long numbered error code list,
 * bit-flag sets for post-make status, text effects and unsupported media formats, and plain
 * sequential sets for preview, render, rotation, source, storage, style parameter, target, text,
 * trial, TV system, SKU, URL, video format, shot order and window state. No code runs here; what
 * matters is each member's numeric value. That value is either written out or follows C#'s rule
 * that an unassigned member is one more than the one before it. So reordering or inserting members
 * changes every later value.
 */
namespace mvAppSDKLib
{
/// <summary>
/// Error codes where ERR_NONE, at -1, is the only non-error value. The first real error is 0, and
/// every later member counts up by one with no gaps. The trailing comments record those implicit
/// values, for example ERR_FILE_NOTFOUND reads 47. A default-initialised MV_COORD_ERR is 0, which
/// is ERR_UNDEFINED, not ERR_NONE, so a zeroed result field reads as a failure until it is set.
/// </summary>
public enum MV_COORD_ERR
{
	/// <summary>
	/// Set explicitly to -1 so that the following implicit member starts at 0. Success therefore
	/// sits outside the 0..362 error range, and a check such as code &gt;= 0 picks out every error.
	/// </summary>
	ERR_NONE = -1,
	/// <summary>
	/// Implicitly 0, one past ERR_NONE. Each trailing number below is this member's value plus its
	/// distance from it, so a member inserted here would make all 363 trailing comments wrong.
	/// </summary>
	ERR_UNDEFINED,				// 0
	ERR_NOT_IMPLEMENT,				// 1
    /// <summary>
    /// The run from here to ERR_STYLEPARAM_ENUM_NOEXIST (2..33) all share the NOEXIST suffix. Each
    /// is a separate value, so a caller that wants to treat them as one group has to test the range
    /// or list each member.
    /// </summary>
    ERR_IMV_CORE_NOEXIST,				// 2
    ERR_IMV_CORE2_NOEXIST,				// 3
    ERR_IMV_CORE_FACTORY_NOEXIST,				// 4
    ERR_IMV_PDTN_SETTINGS_NOEXIST,				// 5
    ERR_IMV_PDTN_SETTINGS2_NOEXIST,				// 6
    ERR_IMV_PDTN_OVERLAY_NOEXIST,				// 7
    ERR_IMV_PDTN_PRICAP_NOEXIST,				// 8
    ERR_IMV_SOURCE_COLL_NOEXIST,				// 9
    ERR_IMV_TITLECREDITS_NOEXIST,				// 10
    ERR_IMV_STYLE_COLL_NOEXIST,				// 11
    ERR_IMV_IMAGE_TARGETRECT_NOEXIST,				// 12
    ERR_IMV_CAPTION_NOEXIST,				// 13
    ERR_IMV_RENDERHX_NOEXIST,				// 14
    ERR_IMV_HLEX_NOEXIST,				// 15
    ERR_IMV_SYNC_HILITE_NOEXIST,				// 16
    ERR_IMV_STYLEEX_NOEXIST,				// 17
    ERR_IMV_STYLEEX2_NOEXIST,				// 18
    ERR_IMV_TEXTFMT_NOEXIST,				// 19
    ERR_IMV_TEXTFMT2_NOEXIST,				// 20
    ERR_IMV_COREFACTORY_NOEXIST,				// 21
    ERR_IMV_TWEAKTL_NOEXIST,				// 22
    ERR_IMV_HISTOGRAM_NOEXIST,				// 23
    ERR_IMV_AUDIOEXT_NOEXIST,				// 24
    ERR_IMV_USAGEINFO_NOEXIST,				// 25
    ERR_IMV_GLOBALENV_NOEXIST,				// 26
    ERR_IMV_TLQUERY_NOEXIST,				// 27
    ERR_IMV_ANALYSISINFO_NOEXIST,				// 28
    ERR_HELPER_NOEXIST,				// 29
    ERR_STYLE_GROUP_NOEXIST,				// 30
    ERR_IMAGE_ENHANCER_NOEXIST,				// 31
    ERR_PDTN_SETTINGS_NOEXIST,				// 32
    ERR_STYLEPARAM_ENUM_NOEXIST,				// 33
    /// <summary>
    /// ERR_INVALID_TYPE (34) and ERR_TYPE_INVALID (94, further down) are distinct members with
    /// different numbers. Comparisons must use the exact member wanted.
    /// </summary>
    ERR_INVALID_TYPE,				// 34
    ERR_INVALID_POINTER,				// 35
    ERR_INVALID_PARAM,				// 36
    ERR_INVALID_CLSID,				// 37
    ERR_ALLOCATE_MEMORY,				// 38
    ERR_OUT_OF_RANGE_INDEX,				// 39
    /// <summary>
    /// The five ERR_INIT_ members take the consecutive values 40..44.
    /// </summary>
    ERR_INIT_SETUP_APP_PATH,				// 40
    ERR_INIT_VERIFY_APP_CONFIG,			// 41
    ERR_INIT_START_ENGINE,				// 42
    ERR_INIT_VERIFY_ENGINE_MODULES,		// 43
    ERR_INIT_SETUP_APP_DATA,				// 44
    /// <summary>
    /// The ERR_FILE_ members run from 45 to 56, with ERR_FILE_UNDEFINED first in the group.
    /// </summary>
    ERR_FILE_UNDEFINED,				// 45
    ERR_FILE_GENERIC,				// 46
    ERR_FILE_NOTFOUND,				// 47
    ERR_FILE_BADPATH,				// 48
    ERR_FILE_TOOMANYOPEN,				// 49
    ERR_FILE_ACCESSDENIED,				// 50
    ERR_FILE_DIRFULL,				// 51
    ERR_FILE_HDDFAILURE,				// 52
    ERR_FILE_SHARINGVIOLATION,				// 53
    ERR_FILE_DISKFULL,				// 54
    ERR_FILE_SETACCESSFAILED,				// 55
    ERR_FILE_INVALIDFORMAT,				// 56
    ERR_LAUNCH_DLL_NOTFOUND,				// 57
    ERR_LAUNCH_DLL_INCOMPATIBLE,			// 58
    ERR_LOAD_PROJECT_FILE,				// 59
    ERR_READ_PROJECT_FILE,				// 60
    ERR_WRITE_PROJECT_FILE,				// 61
    ERR_PROJ_READER_NOTREADY,				// 62
    ERR_ADD_MEDIA,				// 63
    ERR_LOAD_MEDIA,				// 64
    ERR_CLONE_MEDIA,				// 65
    ERR_GET_MEDIA_INFO,				// 66
    ERR_GET_USABLE_DURATION,				// 67
    ERR_ADD_MEDIA_COLL,				// 68
    ERR_CLEAR_MEDIA_COLL,				// 69
    ERR_CONFLICT_INPUT,				// 70
    ERR_MAKE_TALMEDOR,				// 71
    ERR_GET_MAKE_PROGRESS,				// 72
    ERR_MAKE_CANCEL,				// 73
    ERR_GET_PRVWTL_DURATION,				// 74
    ERR_SETUP_PREVIEW,				// 75
    ERR_START_PREVIEW,				// 76
    ERR_PAUSE_PREVIEW,				// 77
    ERR_STOP_PREVIEW,				// 78
    ERR_REFRESH_PREVIEW,				// 79
    ERR_SEEK_PREVIEW,				// 80
    ERR_GETPOS_PREVIEW,				// 81
    ERR_SHUTDOWN_PREVIEW,				// 82
    ERR_GET_PREVIEW_STATE,				// 83
    ERR_GET_PREVIEW_VOL,				// 84
    ERR_SET_PREVIEW_VOL,				// 85
    ERR_SWITCH_FULL_SCREEN,				// 86
    ERR_GET_SUPPORTED_FULLSCR_RES,			// 87
    ERR_RENDERDATA_NOEXIST,				// 88
    ERR_SET_RENDERFORMAT,				// 89
    ERR_WRITE_TALMEDOR,				// 90
    ERR_GET_WRITE_TALMEDOR_PROGRESS,			// 91
    ERR_WRITE_CANCEL,				// 92
    ERR_GET_SAVETL_DURATION,				// 93
    ERR_TYPE_INVALID,				// 94
    ERR_INSUFFICIENT_BUFFER,				// 95
    ERR_APPLY_VIDEO_SETTING,				// 96
    ERR_APPLY_AUDIO_SETTING,				// 97
    ERR_APPLY_DURATION_SETTING,			// 98
    ERR_APPLY_MIXER_SETTING,				// 99
    ERR_APPLY_TITLE_SETTING,				// 100
    ERR_APPLY_CREDITS_SETTING,			// 101
    ERR_APPLY_SEED_SETTING,				// 102
    ERR_APPLY_ASPECTRATIO_SETTING,			// 103
    ERR_APPLY_WATERMARK_SETTING,			// 104
    ERR_APPLY_COPYRIGHT_SETTING,			// 105
    ERR_RUN_NEW_SEED,				// 106
    ERR_MAKE_NOSTYLE,				// 107
    ERR_MAKE_NOVISUAL,				// 108
    ERR_MAKE_LIMITED_VISUAL,				// 109
    ERR_MAKE_INVALID_FLAGS,				// 110
    ERR_MAKE_NOTFOUND_VO,				// 111
    ERR_MAKE_NOTFOUND_TC,				// 112
    ERR_MAKE_NOTFOUND_OV,				// 113
    ERR_GET_STYLE_COUNT,				// 114
    ERR_GET_STYLE_DETAILS,				// 115
    ERR_GET_STYLE_INT_NAME,				// 116
    ERR_GET_TEXT_INT_NAME,				// 117
    ERR_GET_ACTIVE_STYLE,				// 118
    ERR_SET_ACTIVE_STYLE,				// 119
    ERR_SET_ACTIVE_TEXT,				// 120
    ERR_LOAD_STYLE_GROUP,				// 121
    ERR_GET_GROUP_DETAILS,				// 122
    ERR_GRAB_VIDEO_THUMBNAIL,				// 123
    ERR_GRAB_TALMEDOR_THUMBNAIL,			// 124
    ERR_ENHANCE_PICTURE,				// 125
    ERR_CREATE_SOURCE,				// 126
    ERR_MOVE_SOURCE,				// 127
    ERR_DELETE_SOURCE,				// 128
    ERR_GET_SOURCE,				// 129
    ERR_FIND_SOURCE,				// 130
    ERR_UNKNOWN_SOURCE_TYPE,				// 131
    ERR_SOURCE_TYPE_NOTMATCH,			// 132
    ERR_ANALYSE_MEDIA,				// 133
    ERR_GET_ANALYSE_PROGRESS,				// 134
    ERR_ANALYSE_CANCEL,				// 135
    ERR_MIDST_ANALYSIS,				// 136
    ERR_INVALID_STRING,				// 137
    ERR_MISSING_STRING_TABLE,				// 138
    ERR_GET_PRE_MAKE_STATUS,				// 139
    ERR_GET_PRE_MAKE_STATUS_DATA,			// 140
    ERR_GET_POST_MAKE_STATUS,			// 141
    ERR_GET_POST_MAKE_STATUS_DATA,			// 142
    ERR_INVALID_POST_MAKE_STATUS_DATA,		// 143
    ERR_SET_ORIENTATION,				// 144
    ERR_GET_SAVE_PROXY_PATH,				// 145
    ERR_GET_PREVIEW_PROXY_PATH,			// 146
    ERR_SET_SAVE_PROXY_PATH,				// 147
    ERR_SET_PREVIEW_PROXY_PATH,			// 148
    ERR_GET_ENHANCE_PATH,				// 149
    ERR_GET_LAST_ENHANCE_FLAGS,			// 150
    ERR_CACHE_ENHANCE_FLAGS,				// 151
    ERR_GET_USR_DSCRP_PATH,				// 152
    ERR_SAVE_USR_DSCRP,				// 153
    ERR_LOAD_USR_DSCRP,				// 154
    ERR_LOAD_ANALYSED_DSCRP,				// 155
    ERR_GET_TARGETRECT,				// 156
    ERR_SET_TARGETRECT,				// 157
    ERR_GET_NUM_TARGETRECT,				// 158
    ERR_CLEAR_TARGETRECT,				// 159
    ERR_GET_ACTIVE_TARGETRECT,			// 160
    ERR_SET_ACTIVE_TARGETRECT,			// 161
    ERR_GET_ISANALYSED,				// 162
    ERR_GET_CAPTION,				// 163
    ERR_GET_IPTC,				// 164
    ERR_SET_CAPTION,				// 165
    ERR_GET_NUM_CAPTION,				// 166
    ERR_CLEAR_CAPTION,				// 167
    ERR_GET_CAPTION_DISPFMT,				// 168
    ERR_SET_CAPTION_DISPFMT,				// 169
    ERR_SET_PROFILE_PATH,				// 170
    ERR_GET_NUM_HXINFO,				// 171
    ERR_GET_HXINFO,				// 172
    ERR_ADD_HXINFO,				// 173
    ERR_CLEAR_HXINFO,				// 174
    ERR_HX_BRIEF,				// 175
    ERR_HX_EXTENDSTART,				// 176
    ERR_HX_EXTENDEND,				// 177
    ERR_HX_HELDSTART,				// 178
    ERR_HX_HELDDOWN,				// 179
    ERR_HX_HELDEND,				// 180
    ERR_HX_GET_HELDINTERVAL,			// 181
    ERR_HX_SHOT,				// 182
    ERR_HX_SEEK,				// 183
    ERR_HX_UNDO,				// 184
    ERR_HX_REDO,				// 185
    ERR_GET_HILITE_STATUS,				// 186
    ERR_CREATE_RENDERHX,				// 187
    /// <summary>
    /// Not the same member as ERR_IMV_RENDERHX_NOEXIST (14): the names differ by the IMV_ prefix
    /// and the values are 14 and 188.
    /// </summary>
    ERR_RENDERHX_NOEXIST,				// 188
    ERR_GET_RENDERHX,				// 189
    ERR_GET_RENDERHX2,				// 190
    ERR_RENDERHX_SETSOURCE,				// 191
    ERR_FINALIZE_HXINFO,				// 192
    ERR_RESET_HXINFO,				// 193
    ERR_HX_NEUTRALIZECURRENT,			// 194
    ERR_CAPTION_EXTENDSTART,				// 195
    ERR_CAPTION_EXTENDEND,				// 196
    ERR_CAPTION_NEUTRALIZECURRENT,		// 197
    ERR_GET_NUM_SYNC_HILITE,				// 198
    ERR_GET_SYNC_HILITE,				// 199
    ERR_SET_SYNC_HILITE,				// 200
    ERR_CLEAR_SYNC_HILITE,				// 201
    ERR_TL2XML,				// 202
    ERR_RESET_UID,				// 203
    ERR_REG_EXEPATH,				// 204
    ERR_REG_DEFAULTSTYLE,				// 205
    ERR_STYLE_NOT_AVAIL,				// 206
    ERR_SUPPORT_TEXTEFFECT,				// 207
    ERR_NO_CUSTOM_STYLEPARAM,			// 208
    ERR_IS_STYLE_MUSIFIED,				// 209
    ERR_GET_STYLE_SCM,				// 210
    ERR_GET_STYLEPARAM,				// 211
    ERR_SET_STYLEPARAM,				// 212
    ERR_APPLY_STYLEPARAM,				// 213
    ERR_GET_CORE_STYLEPARAM,				// 214
    ERR_DIFF_STYLEPARAM_ENUM,			// 215
    ERR_APPLY_PROJ_MEDIA,				// 216
    ERR_NULL_LOGPTR,				// 217
    ERR_SET_TEXT_FORMAT,				// 218
    ERR_ADDON_IMPORT_NOEXIST,				// 219
    ERR_ADDON_EXPORT_NOEXIST,				// 220
    ERR_ADDON_INIT_IMPORT,				// 221
    ERR_ADDON_ENUM_NEXT_IMPORT,			// 222
    ERR_ADDON_ENUM_ALL_IMPORT,			// 223
    ERR_ADDON_COUNT_IMPORT,				// 224
    ERR_ADDON_MENUSTR_IMPORT,			// 225
    ERR_ADDON_DLLPATH_IMPORT,			// 226
    ERR_ADDON_INIT_EXPORT,				// 227
    ERR_ADDON_ENUM_NEXT_EXPORT,			// 228
    ERR_ADDON_ENUM_ALL_EXPORT,			// 229
    ERR_ADDON_COUNT_EXPORT,				// 230
    ERR_ADDON_GETICON_EXPORT,			// 231
    ERR_ADDON_GETTITLE_EXPORT,			// 232
    ERR_ADDON_GETDESCRIPTION_EXPORT,			// 233
    ERR_ADDON_DLLPATH_EXPORT,			// 234
    ERR_ADDON_CHECKQT_INVALID_INPUT,			// 235
    ERR_GET_NUM_TLSEGMENT,				// 236
    ERR_GET_TLSEGMENT_BOUND,			// 237
    ERR_NO_TLSEGMENT,				// 238
    ERR_NO_TLDURATION,				// 239
    ERR_FIND_IN_SOURCE,				// 240
    ERR_TWEAK_TL_SEGMENT,				// 241
    ERR_CLEAR_TWEAKINFO,				// 242
    ERR_TWEAK_UNDO,				// 243
    ERR_TWEAK_REDO,				// 244
    ERR_TWEAK_STOCK_FOOTAGE,				// 245
    ERR_TWEAK_SOURCE_NONVISUAL,			// 246
    ERR_TWEAK_TITLE_SEGMENT,				// 247
    ERR_TWEAK_CREDITS_SEGMENT,			// 248
    ERR_TWEAK_INPUT_NEED_ANALYSE,			// 249
    ERR_TWEAK_SELECTOR_NOEXIST,			// 250
    ERR_TWEAK_CANDIDATE_NOTFOUND,			// 251
    ERR_TWEAK_CONTRAST_MODE,			// 252
    ERR_TWEAK_NEED_PAUSE_RENDER,			// 253
    ERR_GET_HISTOGRAM_COUNT,			// 254
    ERR_GET_HISTOGRAM_DATA,				// 255
    ERR_GET_TWEAK_COUNT,				// 256
    ERR_GET_TWEAK_INFO,				// 257
    ERR_BATCH_OPEN_INIFILE,				// 258
    ERR_BATCH_SAVE_INIFILE,				// 259
    ERR_BATCH_TALMEDOR_NODATA,				// 260
    ERR_BATCH_TALMEDOR_NOTFOUND,			// 261
    ERR_BATCH_VISUAL_NODATA,				// 262
    ERR_BATCH_VISUAL_NOTFOUND,			// 263
    ERR_GET_DES_TL,				// 264
    ERR_GET_TL_THUMBNAIL,				// 265
    ERR_SAVE_LASTTL_PROJECT,				// 266
    ERR_UPDATE_LASTTL_PROJECT,			// 267
    ERR_MEDIA_NOTANALYSED,				// 268
    ERR_NO_SUSPENDED_PROJ,				// 269
    ERR_ALREADY_SUSPENDED_PROJ,			// 270
    ERR_LOAD_SUSPENDED_MEDIA_TO_COLL,			// 271
    ERR_RECORD_DEVICE_NOTREADY,			// 272
    ERR_RECORD_DEVICE_CREATE,				// 273
    ERR_RECORD_DEVICE_INIT,				// 274
    ERR_RECORD_DEVICE_RENDER_GRAPH,			// 275
    ERR_RECORD_DEVICE_STOP_GRAPH,			// 276
    ERR_RECORD_DEVICE_PLAY_GRAPH,			// 277
    ERR_RECORD_DEVICE_RECORD_GRAPH,			// 278
    ERR_RECORD_DEVICE_DESTROY_GRAPH,			// 279
    ERR_GET_AMPLITUDE_DEVICE,				// 280
    ERR_GET_AMPLITUDE_LEVEL,				// 281
    ERR_MIDST_RECORDING,				// 282
    ERR_NOT_RECORDING,				// 283
    ERR_RECORD_TIMING,				// 284
    ERR_GET_NUM_AUDIOCLIPS,				// 285
    ERR_GET_AUDIOCLIP,				// 286
    ERR_ADD_AUDIOCLIP,				// 287
    ERR_REMOVE_AUDIOCLIP,				// 288
    ERR_CLEAR_AUDIOCLIPS,				// 289
    ERR_CACHE_AUDIOCLIPS,				// 290
    ERR_GET_CACHED_AUDIOCLIP,				// 291
    ERR_COPY_CACHED_AUDIOFILES,			// 292
    ERR_SET_SOURCE_CLIP_TIMING,			// 293
    ERR_GET_SOURCE_CLIP_TIMING,			// 294
    ERR_GET_SOURCE_USAGE_DURATION,			// 295
    ERR_GET_SOURCE_USAGE_COUNT,			// 296
    ERR_GET_SOURCE_USAGE_INFO,			// 297
    ERR_SET_WRITER_CLSID,				// 298
    ERR_SET_WRITER_CONFIG,				// 299
    ERR_OPEN_WRITER_CONFIG,				// 300
    ERR_LOG_EVENTS_TO_XML,				// 301
    ERR_HKBIN_READER_NOEXIST,			// 302
    ERR_HKBIN_SET_VALUE,				// 303
    ERR_HKBIN_GET_VALUE,				// 304
    ERR_SETUP_URLGEN,				// 305
    ERR_INVALID_URL,				// 306
    ERR_ARM_VERIFY_KEY,				// 307
    ERR_ARM_INSTALL_KEY,				// 308
    ERR_ARM_VERIFY_PERIOD,				// 309
    ERR_ARM_GET_TRIAL_PERIOD,			// 310
    ERR_ARM_FEATURE_LOCKED,				// 311
    ERR_ARM_MEDIA_LIMITS_UNDEFINED,		// 312
    ERR_HTTP_SERVICE_NOEXIST,			// 313
    ERR_HTTP_SERVICE_INIT,				// 314
    ERR_HTTP_CONNECT_NOEXIST,			// 315
    ERR_HTTP_CONNECT_INIT,				// 316
    ERR_HTTP_CONNECT_JOB_NOEXIST,			// 317
    ERR_HTTP_CONNECT_INET_ERR,			// 318
    ERR_HTTP_CONNECT_START_CALLIN,			// 319
    ERR_HTTP_CONNECT_START_UPLOAD,			// 320
    ERR_HTTP_CONNECT_TASK_BUSY,			// 321
    ERR_HTTP_CONNECT_TASK_CANCELLED,			// 322
    ERR_HTTP_CONNECT_TASK_TIMEDOUT,			// 323
    ERR_SET_LAST_STORAGE_PATH,			// 324
    ERR_GET_LAST_STORAGE_PATH,			// 325
    ERR_SET_COMMON_ROOT_PATH,			// 326
    ERR_SET_DSCRP_PATH,				// 327
    ERR_SET_MIN_PIC_DURATION,			// 328
    ERR_GET_MIN_PIC_DURATION,			// 329
    ERR_STR_TABLE_NOTAVAIL,				// 330
    ERR_STR_ENTRY_NOTFOUND,				// 331
    ERR_GDI_CREATE_IMAGE,				// 332
    ERR_GDI_DRAW_IMAGE,				// 333
    ERR_GDI_STREAM_IMAGE_BUFF,			// 334
    ERR_MEDIA_NOT_QUICKLOADED,			// 335
    ERR_THUMBNAIL_NOT_CACHED,			// 336
    /// <summary>
    /// The five ERR_LOAD_UNSUPPORTED_ members (337..341) are plain sequential error codes. They are
    /// not the bit values of UNSUPPORTED_MEDIA_FORMAT, so converting between the two needs an
    /// explicit mapping, not a cast.
    /// </summary>
    ERR_LOAD_UNSUPPORTED_AC3,				// 337
    ERR_LOAD_UNSUPPORTED_H264,			// 338
    ERR_LOAD_UNSUPPORTED_HD,				// 339
    ERR_LOAD_UNSUPPORTED_MPEG2,			// 340
    ERR_LOAD_UNSUPPORTED_QT,				// 341
    ERR_UNSUPPORTED_MEDIA,				// 342
    ERR_MRU_OPEN_INIFILE,				// 343
    ERR_MRU_SAVE_INIFILE,				// 344
    ERR_APPLY_PREVIEW_AUDIOMIX,			// 345
    ERR_SETUP_TALMEDOR_FOLDERS,			// 346
    ERR_NOT_VISTA,				// 347
    ERR_SYSVOL_INIT_FAILED,				// 348
    ERR_SYSVOL_ADJUST_VOLUME,			// 349
    ERR_SYSVOL_MUTE,				// 350
    ERR_SYSVOL_GET_VOLUME,				// 351
    ERR_SYSVOL_GET_MUTE,				// 352
    ERR_SAVE_PRODUCT_KEY,				// 353
    ERR_SAVE_INPUT_LIMIT_MODE,			// 354
    ERR_CREATE_MVFILE,				// 355
    ERR_GET_MOCK_AUTO_RECTS,			// 356
    ERR_RELOCATE_MEDIA,				// 357
    ERR_GET_COMMON_MOD_BUILD,			// 358
    ERR_GET_SHELL_PATH,				// 359
    ERR_CREATE_SHELL_LINK,				// 360
    ERR_DRM_PROTECTED_MEDIA,			// 361
    ERR_NO_BACKGROUND_ANALYSIS,			// 362
    /// <summary>
    /// Sentinel equal to the number of real error codes, 0 through 362, which is 363. It bounds a
    /// lookup indexed by code. Appending a new error just above it keeps existing values and raises
    /// this count by one.
    /// </summary>
    NUM_COORD_ERR				// 363
};

/// <summary>
/// Bit flags: each member except MAKE_NO_STATUS is a distinct power of two, so one status value can
/// hold several at once. For example, 0x00000009 is MAKE_ALL_OK | MAKE_HAD2REPEAT. Test a single
/// condition with (status &amp; flag) != 0. No Flags attribute is applied, so a combined value does
/// not print as a list of names.
/// </summary>
public enum POST_MAKE_STATUS
{
	/// <summary>
	/// Zero has no bits set, so (status &amp; MAKE_NO_STATUS) is always 0. Check for it with
	/// equality, not a bit test.
	/// </summary>
	MAKE_NO_STATUS =  0x00000000,
	MAKE_ALL_OK =  0x00000001,
	MAKE_NOT_ALL_IMAGES =  0x00000002,
	MAKE_NOT_ALL_HL =  0x00000004,
	MAKE_HAD2REPEAT =  0x00000008,
	MAKE_HAD2REPEATMUSIC =  0x00000010,
	MAKE_COULDNT_USEEACHPICONCE =  0x00000020,
	MAKE_COULDNT_USEMINPICDUR =  0x00000040,
	MAKE_NOT_ALL_VIDS =  0x00000080,
	MAKE_ALL_VIDS_DROPPED =  0x00000100,
	MAKE_MUSIC_CLIPPED =  0x00000200,
	MAKE_PICS_TOO_FAST =  0x00000400,
	MAKE_PICS_TOO_SLOW =  0x00000800,
	MAKE_JUMP_CUT_VIDEO_SUMMARY =  0x00001000,
	/// <summary>
	/// The highest flag, 0x00002000, is bit 13. A new flag would take the next free bit,
	/// 0x00004000, so that it does not overlap any existing one.
	/// </summary>
	MAKE_JERKY_PREVIEW_LIKELY =  0x00002000
};

/// <summary>
/// Implicit values 0..3. PREVIEW_UNKNOWN is 0 and therefore the default of an unset field.
/// </summary>
public enum PREVIEW_STATE
{
	PREVIEW_UNKNOWN,
	PREVIEW_STOPPED,
	PREVIEW_PLAYING,
	PREVIEW_PAUSED
};

public enum RENDER_TYPE
{
	/// <summary>
	/// RENDER_NONE is pinned to 0, so the PREVIEW_ members follow as 1 through 8 in declaration
	/// order. An uninitialised RENDER_TYPE means no render kind.
	/// </summary>
	RENDER_NONE =  0,
	PREVIEW_VIDEO,
	PREVIEW_AUDIO,
	PREVIEW_TALMEDOR,
	PREVIEW_TITLE,
	PREVIEW_CREDITS,
	PREVIEW_HXVIDEO,
	PREVIEW_TWEAK,
	PREVIEW_VOICEOVER
};

/// <summary>
/// Values count quarter turns: the value times 90 gives the degrees in the name. For example,
/// ROTATE_270 is 3, and 3 × 90 = 270. Adding one modulo 4 steps to the next orientation.
/// </summary>
public enum ROTATION_ORDER
{
	ROTATE_0 =  0,
	ROTATE_90 =  1,
	ROTATE_180 =  2,
	ROTATE_270 =  3
};

/// <summary>
/// Implicit 0..3, with SOURCE_UNKNOWN as the zero default.
/// </summary>
public enum SOURCE_TYPE
{
	SOURCE_UNKNOWN,
	SOURCE_VIDEO,
	SOURCE_IMAGE,
	SOURCE_MUSIC
};

/// <summary>
/// UNKNOWN_TYPE is -1, so the LAST_ members run 0..10 and can index an array directly.
/// </summary>
public enum STORAGE_TYPE
{
	UNKNOWN_TYPE =  -1,
	LAST_VIDEO,
	LAST_IMAGE,
	LAST_MUSIC,
	LAST_TALMEDOR,
	LAST_PROJECT,
	LAST_SNAPSHOT,
	LAST_BURNSRC,
	LAST_CAPTUREMEDIA,
	LAST_TITLEBG,
	LAST_CREDITSBG,
	LAST_WATERMARK,
	/// <summary>
	/// Equals the number of LAST_ entries, 11, so valid indexes are 0..10. Any new slot must go
	/// above this line to keep that count correct.
	/// </summary>
	NUM_STORAGE_TYPE
};

/// <summary>
/// STYPARAM_UNKNOWN is -1, which puts the six control kinds at 0..5. As a result, a zeroed field
/// reads as STYPARAM_CONTINUOUSSLIDER, not unknown.
/// </summary>
public enum STYPARAM_TYPE
{
	STYPARAM_UNKNOWN =  -1,
	STYPARAM_CONTINUOUSSLIDER,
	STYPARAM_DISCRETESLIDER,
	STYPARAM_CHECKBOX,
	STYPARAM_COMBOBOX,
	STYPARAM_RADIOBUTTON,
	STYPARAM_COLOR
};

/// <summary>
/// Implicit 0..3. TARGET_ANALYSED is the zero default.
/// </summary>
public enum TARGET_TYPE
{
	TARGET_ANALYSED,
	TARGET_FIXED_CROP,
	TARGET_MOTION_CROP,
	TARGET_MOTION_CLIPS
};

/// <summary>
/// Mostly bit flags. FADEINOUT is FADEIN | FADEOUT, that is 1 | 2 = 3, and ZOOMINOUT is ZOOMIN |
/// ZOOMOUT, that is 4 | 8 = 0x000C. Combining both halves of a pair therefore yields the named
/// combined member.
/// </summary>
public enum TC_TXTEFFECTS_TYPE
{
	/// <summary>
	/// -1 has every bit set in two's complement, so any (value &amp; flag) test on it succeeds.
	/// Compare against this member by equality before doing bit tests.
	/// </summary>
	TXTEFFECTS_STYLEDEFAULT =  -1,
	/// <summary>
	/// TXTEFFECTS_BASIC is 0 and so carries no effect bits. It cannot be detected with an AND test,
	/// only with equality.
	/// </summary>
	TXTEFFECTS_BASIC =  0x0000,
	TXTEFFECTS_FADEIN =  0x0001,
	TXTEFFECTS_FADEOUT =  0x0002,
	TXTEFFECTS_FADEINOUT =  0x0003,
	TXTEFFECTS_ZOOMIN =  0x0004,
	TXTEFFECTS_ZOOMOUT =  0x0008,
	TXTEFFECTS_ZOOMINOUT =  0x000C,
	TXTEFFECTS_TYPEWRITER =  0x0010,
	TXTEFFECTS_COLORREVERSE =  0x0020,
	TXTEFFECTS_ROLLING =  0x0040
};

/// <summary>
/// Implicit 0..2, with AUTO as the zero default.
/// </summary>
public enum TEXT_BACKGROUND_TYPE
{
	TEXT_BACKGROUND_TYPE_AUTO,
	TEXT_BACKGROUND_TYPE_COLOR,
	TEXT_BACKGROUND_TYPE_IMAGE
};

/// <summary>
/// Two values: AUTO is 0 and MANUAL is 1.
/// </summary>
public enum TEXT_FONT_TYPE
{
	TEXT_FONT_TYPE_AUTO,
	TEXT_FONT_TYPE_MANUAL
};

/// <summary>
/// PERIOD_INVALID is -1, so the remaining members take 0..3 in order, PERIOD_PURCHASED being 0. The
/// leading-comma layout does not change the numbering.
/// </summary>
public enum TRIAL_PERIOD
{
	PERIOD_INVALID =  -1
	, PERIOD_PURCHASED
	, PERIOD_BEFORE_TRIAL
	, PERIOD_FIRST 
	, PERIOD_SECOND
};

/// <summary>
/// Both real systems are fixed explicitly at 0 and 1, with -1 kept for unknown.
/// </summary>
public enum TV_SYSTEM_TYPE
{
	TV_SYSTEM_UNKNOWN =  -1,
	TV_SYSTEM_NTSC =  0,
	TV_SYSTEM_PAL =  1
};

/// <summary>
/// Numbering starts at 1 and there is no member for 0. A default-initialised TYPE_OF_SKU therefore
/// holds a value that matches no name, and Enum.IsDefined returns false for it.
/// </summary>
public enum TYPE_OF_SKU
{
	SKU_TRY_AND_DIE =  1,
	SKU_TRY_AND_BUY =  2,
	SKU_PERPETUAL_TRIAL =  3,
	SKU_FIT =  4
};

/// <summary>
/// Each member is one bit, from 1 &lt;&lt; 0 = 1 up to 1 &lt;&lt; 4 = 16, so a mask can list
/// several formats. For example, HD | AC3 is 1 | 8 = 9. Test each format with (mask &amp; flag) !=
/// 0.
/// </summary>
public enum UNSUPPORTED_MEDIA_FORMAT
{
	UNSUPPORT_FORMAT_HD			= 1 << 0,
	UNSUPPORT_FORMAT_MPEG2		= 1 << 1,
	UNSUPPORT_FORMAT_QT			= 1 << 2,
	UNSUPPORT_FORMAT_AC3		= 1 << 3,
	UNSUPPORT_FORMAT_H264		= 1 << 4
};

/// <summary>
/// Explicit, contiguous values 0..32 with no gaps, so the highest valid value is 32. A new entry
/// would be 33.
/// </summary>
public enum URL_TYPE
{
	URL_CALLIN =  0,
	URL_QUICKTOUR =  1,
	URL_SUPPORT =  2,
	URL_TRIAL21 =  3,
	URL_TRIAL7 =  4,
	URL_UPGRADE_FROM_ARM =  5,
	URL_UPGRADE_FROM_BUYNOW_BTN =  6,
	URL_UPGRADE_FROM_MENU =  7,
	URL_GET_MORE_STYLES =  8,
	URL_REGISTER =  9,
	URL_ADDONS =  10,
	URL_ARTIST =  11,
	URL_USEREVENT =  12,
	URL_SHWUP =  13,
	URL_FIRST_LAUNCH_SCREEN_BUY =  14,
	URL_CONTINUE_TRIAL_BUY =  15,
	URL_TRIAL_EXPIRED_BUY =  16,
	URL_DYNAMIC_HTML_BUY =  17,
	URL_HD_INPUT_BUY =  18,
	URL_HD_INPUT_ALT_BUY =  19,
	URL_HD_OUTPUT =  20,
	URL_MEDIA_INPUT_BUY =  21,
	URL_MPEG2_BUY =  22,
	URL_FULL_SCREEN_PREVIEW_BUY =  23,
	URL_MUVEESHARE_BUY =  24,
	URL_MORE_STYLES_GUI_BUY =  25,
	URL_MORE_STYLES_DROPDOWN_BUY =  26,
	URL_MORE_STYLES_HELP =  27,
	URL_HELP_BUY =  28,
	URL_APPLE =  29,
	URL_TRIAL_EXPIRED =  30,
	URL_PERSONALIZE_BUY =  31,
	URL_HDAC3_INPUT_BUY =  32
};

/// <summary>
/// VID_FORMAT_UNKNOWN is -1, and the real formats are fixed at 0..10. Because 0 is VID_FORMAT_DVD,
/// a zeroed field reads as DVD rather than unknown.
/// </summary>
public enum VIDEO_FORMAT
{
	VID_FORMAT_UNKNOWN =  -1,
	VID_FORMAT_DVD =  0,
	VID_FORMAT_SVCD =  1,
	VID_FORMAT_VCD =  2,
	VID_FORMAT_MPEG1 =  3,
	VID_FORMAT_MPEG2 =  4,
	VID_FORMAT_DV =  5,
	VID_FORMAT_AVI =  6,
	VID_FORMAT_MOV =  7,
	VID_FORMAT_WMV =  8,
	VID_FORMAT_HD =  9,
	VID_FORMAT_QT =  10
};

/// <summary>
/// Explicit 0..2, where 0, VIDEO_SEQ_STYLE_DEFAULT, is also the field default.
/// </summary>
public enum VIDEO_SEQ_TYPE
{
	VIDEO_SEQ_STYLE_DEFAULT =  0,
	VIDEO_SEQ_KEEP_SHOTS_SEQUENCE =  1,
	VIDEO_SEQ_SHUFFLE_SHOTS =  2
};

/// <summary>
/// Explicit 0..3, with WIN_DEFAULTED as 0. The trailing comma after WIN_MINIMIZED is allowed by C#
/// and adds no member.
/// </summary>
public enum WINDOW_LAST_STATE
{
	WIN_DEFAULTED =  0,
	WIN_NORMAL =  1,
	WIN_MAXIMIZED =  2,
  WIN_MINIMIZED =  3,
};

} // namespace mvAppSDKLib
