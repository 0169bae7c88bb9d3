/*
 * Id plus content and image URIs of one promotion to display.
 */
using System;

namespace Presentation
{
    public class PromotionViewModel
    {
        public string Id { get; set; }
        public Uri Content { get; set; }
        public Uri Image { get; set; }
    }
}
