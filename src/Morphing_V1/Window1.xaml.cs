namespace Morphing_V1
{
  using System;
  using System.Windows;
  using System.Windows.Media.Media3D;

  public partial class Window1 : Window
  {
    GeometryModel3D gm1 = null;
    MeshGeometry3D mg10 = null;
    Point3DCollection p3dcol10 = null;

    GeometryModel3D gm2 = null;
    MeshGeometry3D mg20 = null;
    Point3DCollection p3dcol20 = null;

    GeometryModel3D gmRes = null;
    MeshGeometry3D mRes = null;
    Point3DCollection poRes = null;

    public Window1()
    {
      this.InitializeComponent();
    }

    private void slider1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<System.Double> e)
    {
      double r = this.slider1.Value / 10.0f;

      for (int i1 = 0; i1 < NormalOR32.Children.Count; i1++)
      {
        this.gm1 = NormalOR32.Children[i1] as GeometryModel3D;
        this.mg10 = this.gm1.Geometry as MeshGeometry3D;
        this.p3dcol10 = this.mg10.Positions;

        this.gm2 = CloseEyesOR40.Children[i1] as GeometryModel3D;
        this.mg20 = this.gm2.Geometry as MeshGeometry3D;
        this.p3dcol20 = this.mg20.Positions;

        this.gmRes = ResOR50.Children[i1] as GeometryModel3D;
        this.mRes = this.gmRes.Geometry as MeshGeometry3D;
        this.poRes = this.mRes.Positions;

        Point3DCollection pt3Res = this.poRes;
        for (int j = 0; j < this.mg10.TriangleIndices.Count; j++)
        {
          Int32 iCurrtent10 = this.mg10.TriangleIndices[j];
          Int32 iCurrtent20 = this.mg20.TriangleIndices[j];

          pt3Res[iCurrtent20] 
            = new Point3D(
            this.p3dcol10[iCurrtent10].X * r + this.p3dcol20[iCurrtent20].X * (1 - r),
            this.p3dcol10[iCurrtent10].Y * r + this.p3dcol20[iCurrtent20].Y * (1 - r),
            this.p3dcol10[iCurrtent10].Z * r + this.p3dcol20[iCurrtent20].Z * (1 - r));
        }
        this.mRes.Positions = pt3Res;
      }
    }
  }
}
