using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using CrmWinSLLib.Controls;
using CrmWinSLLib.SLService;

namespace CrmWinSLLib.Utils
{
    /// <summary>
    /// Places form controls on a canvas and removes stored entries by control name.
    /// </summary>
    public class ControlUtils
    {
        /// <summary>
        /// Diese funktion sucht mit einem Namen ein Control im Canvas, und gibt dieses IControl als Ergebnis zurück.
        /// </summary>
        /// <param name="can">der Ort, wo die gesuchten Control platziert wird.</param>
        /// <param name="name">der Kontrollname des gesuchten Controls.</param>
        public static IControl FindControl(Canvas can, string name)
        {
            // A name that is not found yields null. A found element that is not an IControl throws
            // InvalidCastException.
            return (IControl)can.FindName(name);
        }

        /// <summary>
        /// Diese funktion nimmt ObservableCollection an und entfernt die ganze enthaltene Control dem ebenfalls als Parameter übergebenen Namen.
        /// </summary>
        /// <param name="ControlsSL">die ObservableCollection, wo die ganze Control verwaltet werden.</param>
        /// <param name="name">gesuchte Name, die entfernt werden soll.</param>
        /// <returns>gibt die ObservableCollection als Ergebnis</returns>
        public static ObservableCollection<SLService.Controls> RemoveControlsSL(ObservableCollection<SLService.Controls> ControlsSL, string name)
        {
            // The collection passed in is changed in place and the same instance is returned, so
            // every holder of it sees the removals. Each removal raises CollectionChanged.
            var res = ControlsSL;
            for (int i = 0; i < res.Count; i++)
            {
                if (res[i].ControlName == name)
                {
                    res.RemoveAt(i);
                    i--;
                }
            }
            return res;
        }

        /// <summary>
        /// Diese funktion nimmt ObservableCollection an und entfernt die ganze enthaltene Image dem ebenfalls als Parameter übergebenen Namen.
        /// </summary>
        /// <param name="ImagesSL">die ObservableCollection, wo die ganze Image verwaltet werden.</param>
        /// <param name="name">gesuchte Name, die entfernt werden soll.</param>
        /// <returns>gibt die ObservableCollection als Ergebnis</returns>
        public static ObservableCollection<ImageSL> RemoveImageSL(ObservableCollection<ImageSL> ImagesSL, string name)
        {
            // Changes the passed collection in place, in the same way as RemoveControlsSL.
            var res = ImagesSL;
            for (int i = 0; i < res.Count; i++)
            {
                if (res[i].ControlName == name)
                {
                    res.RemoveAt(i);
                    i--;
                }
            }
            return res;
        }

        /// <summary>
        /// Diese funktion nimmt ObservableCollection <LineSL> an und entfernt die gesuchte LineSL mit der Name.
        /// </summary>
        /// <param name="Lines">die ObservableCollection, wo die ganze Linien verwaltet werden.</param>
        /// <param name="name">gesuchte Name, die entfernt werden soll.</param>
        /// <returns>gibt die ObservableCollection als Ergebnis.</returns>
        public static ObservableCollection<LineSL> RemoveLineSL(ObservableCollection<LineSL> Lines, string name)
        {
            // Changes the passed collection in place, in the same way as RemoveControlsSL.
            var res = Lines;
            for (int i = 0; i < res.Count; i++)
            {
                if (res[i].ControlName == name)
                {
                    res.RemoveAt(i);
                    i--;
                }
            }
            return res;
        }

        /// <summary>
        /// Diese funktion generiert die Control im Canvas entsprechend dem jeweiligen Param.
        /// </summary>
        public static void GenControl(IControl ctrl, Canvas ContainerCanvas, MouseButtonEventHandler ControlKeyDown)
        {
            // The type string must match the concrete class of ctrl, or the cast throws. An
            // unknown type places nothing. The strings differ, so at most one branch runs.
            // LabelInkPresenter and MediaControl are placed without the click handler.
            var cnt = ctrl.getControlType();
            if (cnt == "LabelText")
            {
                GenLabelTextControl((LabelText)ctrl, ContainerCanvas, ControlKeyDown);
            }
            if (cnt == "LabelComBox")
            {
                GenLabelComBoxControl((LabelComBox)ctrl, ContainerCanvas, ControlKeyDown);
            }
            if (cnt == "LabelCheckBox")
            {
                GenLabelCheckBoxControl((LabelCheckBox)ctrl, ContainerCanvas, ControlKeyDown);
            }
            if (cnt == "Label")
            {
                GenLabelControl((Label)ctrl, ContainerCanvas, ControlKeyDown);
            }
            if (cnt == "LabelInkPresenter")
            {
                GenLabelInkPresenterControl((LabelInkPresenter)ctrl, ContainerCanvas);
            }
            if (cnt == "MediaControl")
            {
                GenMediaControl((MediaControl)ctrl, ContainerCanvas);
            }
            if (cnt == "DateText")
            {
                GenDateTextControl((Controls.DateText)ctrl, ContainerCanvas, ControlKeyDown);
            }
        }

        /// <summary>
        /// Diese funktion generiert die LabelText Control im Canvas.
        /// </summary>
        public static void GenLabelTextControl(LabelText ctrl, Canvas ContainerCanvas, MouseButtonEventHandler ControlKeyDown)
        {
            var labText = new LabelText();
            // The control passed in is itself what gets placed. Its Name is what FindControl, and
            // so the "[name]" references in ExeCalc, look up.
            labText = ctrl;

            labText.Name = ctrl.getControlName();
            // Each call adds one more subscription to the same control.
            labText.MouseLeftButtonDown += new MouseButtonEventHandler(ControlKeyDown);
            // Lets Enter insert line breaks into the field.
            labText.MainControl.AcceptsReturn = true;
            // An element can have only one parent, so adding a control that is already a child of
            // another panel throws.
            ContainerCanvas.Children.Add(labText);
            // The position comes from the control's own CanvasTop and CanvasLeft values.
            labText.SetValue(Canvas.TopProperty, labText.CanvasTop);
            labText.SetValue(Canvas.LeftProperty, labText.CanvasLeft);
        }

        /// <summary>
        /// Diese funktion generiert die DateText Control im Canvas.
        /// </summary>
        public static void GenDateTextControl(Controls.DateText ctrl, Canvas ContainerCanvas, MouseButtonEventHandler ControlKeyDown)
        {
            var datTxt = new Controls.DateText();
            // Same placement steps as GenLabelTextControl, without the line-break setting.
            datTxt = ctrl;

            datTxt.Name = ctrl.getControlName();
            datTxt.MouseLeftButtonDown += new MouseButtonEventHandler(ControlKeyDown);
            ContainerCanvas.Children.Add(datTxt);
            datTxt.SetValue(Canvas.TopProperty, datTxt.CanvasTop);
            datTxt.SetValue(Canvas.LeftProperty, datTxt.CanvasLeft);
        }

        /// <summary>
        /// Diese funktion generiert die LabelComBox Control im Canvas.
        /// </summary>
        public static void GenLabelComBoxControl(LabelComBox ctrl, Canvas ContainerCanvas, MouseButtonEventHandler ControlKeyDown)
        {
            LabelComBox labCom = new LabelComBox();
            labCom = ctrl;

            labCom.Name = ctrl.getControlName();
            labCom.MouseLeftButtonDown += new MouseButtonEventHandler(ControlKeyDown);
            labCom.Collection = ctrl.Cbc;
            labCom.MainControl.SelectedIndex = 0;
            ContainerCanvas.Children.Add(labCom);
            labCom.SetValue(Canvas.TopProperty, labCom.CanvasTop);
            labCom.SetValue(Canvas.LeftProperty, labCom.CanvasLeft);
        }

        /// <summary>
        /// Diese funktion generiert die LabelCheckBox Control im Canvas.
        /// </summary>
        public static void GenLabelCheckBoxControl(LabelCheckBox ctrl, Canvas ContainerCanvas, MouseButtonEventHandler ControlKeyDown)
        {
            LabelCheckBox labCheck = new LabelCheckBox();
            labCheck = ctrl;

            labCheck.Name = ctrl.getControlName();
            labCheck.MouseLeftButtonDown += new MouseButtonEventHandler(ControlKeyDown);
            ContainerCanvas.Children.Add(labCheck);
            labCheck.SetValue(Canvas.TopProperty, labCheck.CanvasTop);
            labCheck.SetValue(Canvas.LeftProperty, labCheck.CanvasLeft);
        }

        /// <summary>
        /// Diese funktion generiert die Label Control im Canvas.
        /// </summary>
        public static void GenLabelControl(Label ctrl, Canvas ContainerCanvas, MouseButtonEventHandler ControlKeyDown)
        {
            Label label = new Label();
            label = ctrl;

            label.Name = ctrl.getControlName();
            label.MouseLeftButtonDown += new MouseButtonEventHandler(ControlKeyDown);
            ContainerCanvas.Children.Add(label);
            label.SetValue(Canvas.TopProperty, label.CanvasTop);
            label.SetValue(Canvas.LeftProperty, label.CanvasLeft);
        }

        /// <summary>
        /// Diese funktion generiert die LabelInkPresenter Control im Canvas.
        /// </summary>
        public static void GenLabelInkPresenterControl(LabelInkPresenter ctrl, Canvas ContainerCanvas)
        {
            var labInk = new LabelInkPresenter();
            labInk = ctrl;
            labInk.Name = ctrl.getControlName();
            ContainerCanvas.Children.Add(labInk);
            labInk.SetValue(Canvas.TopProperty, labInk.CanvasTop);
            labInk.SetValue(Canvas.LeftProperty, labInk.CanvasLeft);
        }

        /// <summary>
        /// Diese funktion generiert die MediaControl Control im Canvas.
        /// </summary>
        public static void GenMediaControl(MediaControl ctrl, Canvas ContainerCanvas)
        {
            MediaControl med = new MediaControl();
            med = ctrl;
            med.Name = ctrl.getControlName();
            ContainerCanvas.Children.Add(med);
            med.SetValue(Canvas.TopProperty, med.CanvasTop);
            med.SetValue(Canvas.LeftProperty, med.CanvasLeft);
            // Playback starts as soon as the control is placed.
            med.MainControl.Play();
        }
    }
}
