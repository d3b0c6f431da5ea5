// Stand-in for the game's slider: keeps its value within its range, shows it on its label and raises
// its change; nothing is drawn.
using System;
using System.Globalization;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlSlider : MyGuiControlBase
	{
		private readonly bool m_intValue;
		private readonly int m_labelDecimalPlaces;
		private float m_value;
		private float m_minValue;
		private float m_maxValue;

		public Action<MyGuiControlSlider> ValueChanged;

		public MyGuiControlSlider(Vector2? position = null, float minValue = 0f, float maxValue = 1f, float width = 0.29f, float? defaultValue = null, Vector4? color = null, string labelText = null, int labelDecimalPlaces = 1, float labelScale = 0.8f, float labelSpaceWidth = 0f, string labelFont = "White", string toolTip = null, MyGuiControlSliderStyleEnum visualStyle = MyGuiControlSliderStyleEnum.Default, MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER, bool intValue = false)
			: this(position, minValue, maxValue, width, intValues: intValue, sliderStyle: visualStyle, originAlign: originAlign, labelDecimalPlaces: labelDecimalPlaces)
		{
			SetToolTip(toolTip);
			if (defaultValue.HasValue)
				Value = defaultValue.Value;
		}

		public MyGuiControlSlider(Vector2? position = null, float minValue = 0f, float maxValue = 1f, float width = 0.29f, bool intValues = false, MyGuiControlSliderStyleEnum sliderStyle = MyGuiControlSliderStyleEnum.Default, MyGuiDrawAlignEnum originAlign = MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER, float labelScale = 0.8f, string labelFont = "White", float labelSpaceWidth = 0f, int labelDecimalPlaces = 1)
			: base(position, new Vector2(width, 0.04f))
		{
			m_minValue = minValue;
			m_maxValue = maxValue;
			m_intValue = intValues;
			m_labelDecimalPlaces = intValues ? 0 : labelDecimalPlaces;
			OriginAlign = originAlign;
			Label = new MyGuiControlLabel(position);
			m_value = minValue;
			UpdateLabel();
		}

		public MyGuiControlLabel Label { get; }

		public bool CustomLabelPosition { get; set; }

		/// <summary>
		/// When set, the label keeps the text its owner gives it instead of the value.
		/// </summary>
		public bool CustomLabelText { get; set; }

		/// <summary>
		/// Rounded to whole numbers on an integer slider and clamped to the range; a change
		/// raises ValueChanged.
		/// </summary>
		public float Value
		{
			get => m_value;
			set
			{
				float newValue = MathHelper.Clamp(m_intValue ? (float)Math.Round(value) : value, m_minValue, m_maxValue);
				if (newValue == m_value)
					return;
				m_value = newValue;
				UpdateLabel();
				ValueChanged?.Invoke(this);
			}
		}

		/// <summary>
		/// A new bound clamps the value again.
		/// </summary>
		public float MinValue
		{
			get => m_minValue;
			set
			{
				m_minValue = value;
				Value = m_value;
			}
		}

		public float MaxValue
		{
			get => m_maxValue;
			set
			{
				m_maxValue = value;
				Value = m_value;
			}
		}

		private void UpdateLabel()
		{
			if (!CustomLabelText)
				Label.Text = m_value.ToString("F" + m_labelDecimalPlaces, CultureInfo.InvariantCulture);
		}
	}

	public enum MyGuiControlSliderStyleEnum
	{
		Default
	}
}
