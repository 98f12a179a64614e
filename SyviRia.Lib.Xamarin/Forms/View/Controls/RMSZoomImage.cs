/*
 * Makes an Image zoomable with three gestures. A pinch scales between 1 and 4, can overshoot by
 * 15% and snaps back on release. A double tap toggles between 1 and 4 around the centre. A pan
 * moves the scale anchor instead of translating the image. isZoomed is shared by the tap and pinch
 * handlers, and pinches are ignored while it is true, so a zoomed image must be double-tapped back
 * before it can be pinched again. Every measure pass resets scale, translation and anchor.
 */
using System;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
	public class RMSZoomImage: Image
	{
		const double MIN_SCALE = 1d;
		const double MAX_SCALE = 4d;
		const double OVERSHOOT = 0.15;
		double StartScale, StartX, StartY;
		bool isZoomed { get; set; }

		public RMSZoomImage ()
		{
			var pinchGesture = new PinchGestureRecognizer ();
			pinchGesture.PinchUpdated += OnPinchUpdated;
			GestureRecognizers.Add (pinchGesture);

			var panGesture = new PanGestureRecognizer ();
			panGesture.PanUpdated += OnPanUpdated;
			GestureRecognizers.Add (panGesture);

			var tapRecogniser = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
			tapRecogniser.Tapped += OnTapped;
			GestureRecognizers.Add(tapRecogniser);

			Scale = MIN_SCALE;
			TranslationX = TranslationY = 0;
			AnchorX = AnchorY = 0;

			Aspect = Aspect.AspectFit;

			// The main page size is read here, so Application.Current.MainPage must already be set
			// when this control is constructed.
			var width = Application.Current.MainPage.Width;
			var height = Application.Current.MainPage.Height;

			if (Width < width / 1.5)
			{
				WidthRequest = width;
			}

			if (Height < height / 1.5)
			{
				// On platforms other than iOS and Android the value stays -1, so HeightRequest
				// becomes the page height plus one.
				var moreHeight = -1;
				switch (Device.RuntimePlatform)
				{
					case Device.iOS:
						moreHeight = 50;
						break;
					case Device.Android:
						moreHeight = 30;
						break;
				}
				HeightRequest = height - moreHeight;
			}

		}

		protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
		{
			Scale = MIN_SCALE;
			TranslationX = TranslationY = 0;
			AnchorX = AnchorY = 0;

			return base.OnMeasure(widthConstraint, heightConstraint);
		}

		void OnTapped(object sender, EventArgs e)
		{
			if (Scale > MIN_SCALE)
			{
				this.ScaleTo(MIN_SCALE, 250, Easing.CubicInOut);
				this.TranslateTo(0, 0, 250, Easing.CubicInOut);

				isZoomed = false;
			}
			else
			{
				AnchorX = AnchorY = 0.5;
				this.ScaleTo(MAX_SCALE, 250, Easing.CubicInOut);
				isZoomed = true;
			}
		}

		void OnPanUpdated(object sender, PanUpdatedEventArgs e)
		{
			switch (e.StatusType)
			{
				case GestureStatus.Started:
					// Store the current anchor position
					StartX = (1 - AnchorX) * Width;
					StartY = (1 - AnchorY) * Height;
					break;
				case GestureStatus.Running:
					// Example: with anchor 0.5 on a 200-wide image, StartX is 100. Dragging right
					// by 40 gives 1 - 140/200 = 0.3, so the anchor moves left, clamped to 0..1.
					AnchorX = Clamp(1 - (StartX + e.TotalX) / Width, 0, 1);
					AnchorY = Clamp(1 - (StartY + e.TotalY) / Height, 0, 1);
					break;
			}
		}

		void OnPinchUpdated (object sender, PinchGestureUpdatedEventArgs e)
		{
			if (isZoomed)
				return;
			else
			{
				switch (e.Status)
				{
					case GestureStatus.Started:
						// Store the current scale factor applied to the wrapped user interface element.
						StartScale = Scale;
						// Save the midpoint of the pinch gesture.
						AnchorX = e.ScaleOrigin.X;
						AnchorY = e.ScaleOrigin.Y;
						break;
					case GestureStatus.Running:
						// Calculate the scale factor to be applied.
						double current = Scale + (e.Scale - 1) * StartScale;
						Scale = Clamp(current, MIN_SCALE * (1 - OVERSHOOT), MAX_SCALE * (1 + OVERSHOOT));
						break;
					case GestureStatus.Completed:
						if (Scale > MAX_SCALE)
						{
							this.ScaleTo(MAX_SCALE, 250, Easing.SpringOut);

							isZoomed = true;
						}
						else if (Scale <= MIN_SCALE)
						{
							this.ScaleTo(MIN_SCALE, 250, Easing.SpringOut);

							isZoomed = false;
						}
						else
							isZoomed = true;
						break;
				}
			}
		}

		T Clamp<T> (T value, T minimum, T maximum) where T : IComparable
		{
			if (value.CompareTo (minimum) < 0)
			{
				return minimum;
			}

			if (value.CompareTo (maximum) > 0)
			{
				return maximum;
			}

			return value;
		}
	}
}
