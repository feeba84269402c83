/*
 * Builds the app-wide resource dictionary of text and button styles and installs it as the
 * application's resources. Unkeyed styles act as implicit defaults for every Label, Button,
 * CustomEntry and CustomButton. The phone style is keyed and must be looked up by name. Because
 * the whole dictionary is replaced, Setup must run before any page reads a style from
 * Application.Current.Resources.
 */
using Masked.Controls;
using Xamarin.Forms;
using ButtonGroup;

namespace LoginModule
{
    /// <summary>
    /// Styles contains and defines common styles we use in the app
    /// </summary>
    public class Styles
    {
        /// <summary>
        /// Key of the phone entry style; pages look it up through this constant so the name is kept
        /// in one place.
        /// </summary>
        public static string PhoneStyle = "phone";

        /// <summary>
        /// Note: Register and name styles with <see cref="app.Resources"/> 
        /// before accessing any defined styles
        /// </summary>
        public static void Setup(Application app)
        {
            var resources = new ResourceDictionary();
            resources.Add(new Style(typeof(Label))
            {
                Setters = {
                    new Setter {
                        Property = Label.FontSizeProperty,
                        Value = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                    }
                }
            });
            resources.Add(new Style(typeof(Button))
            {
                Setters = {
                    new Setter {
                        Property = Button.FontSizeProperty,
                        Value = Device.GetNamedSize(NamedSize.Default, typeof(Button))
                    }
                }
            });
            resources.Add(new Style(typeof(CustomEntry))
            {
                Setters = {
                    new Setter {
                        Property = Entry.FontSizeProperty,
                        Value = Device.GetNamedSize(NamedSize.Small, typeof(CustomEntry))
                    }
                }
            });
            // An explicit Style replaces the implicit CustomEntry style for that control, so the
            // font-size setter is repeated here; the entry is limited to 11 characters, with a
            // space as its format character.
            resources.Add(PhoneStyle, new Style(typeof(CustomEntry))
            {
                Setters = {
                    new Setter {
                        Property = Entry.FontSizeProperty,
                        Value = Device.GetNamedSize(NamedSize.Small, typeof(CustomEntry))
                    },
                    new Setter { Property = MyEntry.MaxLengthProperty, Value = 11 },
                    new Setter { Property = MyEntry.FormatCharactersProperty, Value = " " },
                }
            });
            // Besides the normal pink look with white text, this style sets separate background
            // and text colours for the button's disabled state.
            resources.Add(new Style(typeof(CustomButton))
            {
                Setters = {
                    new Setter {
                        Property = CustomButton.BackgroundColorProperty,
                        Value = Colors.Pink
                    },
                    new Setter {
                        Property = CustomButton.TextColorProperty,
                        Value = Color.White
                    },
                    new Setter {
                        Property = CustomButton.BorderRadiusProperty,
                        Value = 2
                    },
                    new Setter {
                        Property = CustomButton.FontSizeProperty,
                        Value = Device.GetNamedSize(NamedSize.Default, typeof(CustomButton))
                    },
                    new Setter {
                        Property = CustomButton.DisabledBackgroundColorProperty,
                        Value = Colors.DisabledButtonBackground
                    },
                    new Setter {
                        Property = CustomButton.DisabledTextColorProperty,
                        Value = Colors.DisabledButtonText
                    },
                }
            });

            // Assigning here replaces any resources the app already had rather than merging with
            // them.
            app.Resources = resources;
        }
    }
}
