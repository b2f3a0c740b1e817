/*
 * Supplies the debugger's command and member icons as SVG images held in process-wide statics.
 * Each getter returns its backing field. It builds a MonoSvgImage from the matching
 * KnownDebugSvgUrls entry only on a read that finds the field null. Each setter lets a host
 * substitute its own image, and every later read anywhere returns that substitute. Because the
 * fields are static, a replacement made in one place is seen by all callers.
 */
using Veldevik.Drawing;
using Veldevik.Scripter.Debugger.UI.MitaVo;

namespace Veldevik.Scripter.Debugger.UI
{
    /// <summary>
    /// Has only static members, so all state lives in the backing fields and every caller gets the
    /// same image instances.
    /// </summary>
    public class KnownDebugSvgImages
    {
        /// <summary>
        /// Backing fields for command images. Each stays null until its property is first read or
        /// assigned.
        /// </summary>
        private static SvgImage? imgStartDebug;
        private static SvgImage? imgCompile;
        private static SvgImage? imgStartNoDebug;
        private static SvgImage? imgBreakAll;
        private static SvgImage? imgRestart;
        private static SvgImage? imgStepIn;
        private static SvgImage? imgStepOut;
        private static SvgImage? imgStepOver;
        private static SvgImage? imgStop;
        private static SvgImage? imgEvaluate;
        private static SvgImage? imgEvaluating;

        /// <summary>
        /// Field-member images, one per access level: private, internal, protected and public.
        /// </summary>
        private static SvgImage? imgFieldPrivate;
        private static SvgImage? imgFieldInternal;
        private static SvgImage? imgFieldProtected;
        private static SvgImage? imgFieldPublic;

        /// <summary>
        /// Property-member images, one per access level, mirroring the field images above.
        /// </summary>
        private static SvgImage? imgPropertyPrivate;
        private static SvgImage? imgPropertyInternal;
        private static SvgImage? imgPropertyProtected;
        private static SvgImage? imgPropertyPublic;

        /// <summary>
        /// A single image for the static-members group, not split by access level.
        /// </summary>
        private static SvgImage? imgStaticMembers;

        /// <summary>
        /// The ??= both tests and stores. The first read finds null, creates the image, saves it
        /// and returns it, and the second read returns that same instance. If the setter runs
        /// before any read, the default image is never created.
        /// </summary>
        public static SvgImage ImgStartDebug
        {
            get => imgStartDebug ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageStartDebug);
            set => imgStartDebug = value;
        }

        public static SvgImage ImgCompile
        {
            get => imgCompile ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageCompile);
            set => imgCompile = value;
        }

        public static SvgImage ImgStartNoDebug
        {
            get => imgStartNoDebug ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageStartNoDebug);
            set => imgStartNoDebug = value;
        }

        public static SvgImage ImgBreakAll
        {
            get => imgBreakAll ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageBreakAll);
            set => imgBreakAll = value;
        }

        public static SvgImage ImgRestart
        {
            get => imgRestart ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageRestart);

            set => imgRestart = value;
        }

        public static SvgImage ImgStepIn
        {
            // The property is named StepIn but loads the UrlImageStepInto entry. Callers look it
            // up by the property name.
            get => imgStepIn ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageStepInto);
            set => imgStepIn = value;
        }

        public static SvgImage ImgStepOut
        {
            get => imgStepOut ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageStepOut);
            set => imgStepOut = value;
        }

        public static SvgImage ImgStepOver
        {
            get => imgStepOver ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageStepOver);
            set => imgStepOver = value;
        }

        public static SvgImage ImgStop
        {
            get => imgStop ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageStop);
            set => imgStop = value;
        }

        public static SvgImage ImgEvaluate
        {
            get => imgEvaluate ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageEvaluate);
            set => imgEvaluate = value;
        }

        public static SvgImage ImgEvaluating
        {
            get => imgEvaluating ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageEvaluating);
            set => imgEvaluating = value;
        }

        public static SvgImage ImgFieldInternal
        {
            // The properties are declared internal-first, unlike the field order. The order has no
            // effect on behaviour.
            get => imgFieldInternal ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageFieldInternal);
            set => imgFieldInternal = value;
        }

        public static SvgImage ImgFieldPrivate
        {
            get => imgFieldPrivate ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageFieldPrivate);
            set => imgFieldPrivate = value;
        }

        public static SvgImage ImgFieldProtected
        {
            get => imgFieldProtected ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageFieldProtected);
            set => imgFieldProtected = value;
        }

        public static SvgImage ImgFieldPublic
        {
            get => imgFieldPublic ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageFieldPublic);
            set => imgFieldPublic = value;
        }

        public static SvgImage ImgPropertyInternal
        {
            get => imgPropertyInternal ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImagePropertyInternal);
            set => imgPropertyInternal = value;
        }

        public static SvgImage ImgPropertyPrivate
        {
            get => imgPropertyPrivate ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImagePropertyPrivate);
            set => imgPropertyPrivate = value;
        }

        public static SvgImage ImgPropertyProtected
        {
            get => imgPropertyProtected ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImagePropertyProtected);
            set => imgPropertyProtected = value;
        }

        public static SvgImage ImgPropertyPublic
        {
            get => imgPropertyPublic ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImagePropertyPublic);
            set => imgPropertyPublic = value;
        }

        public static SvgImage ImgStaticMembers
        {
            // This property is the only access point, so a replacement assigned here reaches every
            // later reader of the static-members icon.
            get => imgStaticMembers ??= new MonoSvgImage(KnownDebugSvgUrls.UrlImageStaticMembers);
            set => imgStaticMembers = value;
        }
    }
}
