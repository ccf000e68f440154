/*
 * Blends two face meshes into a third as the slider moves. On each slider change it walks three
 * model groups in parallel, pairing their children by index. For each pair it writes weighted
 * vertex positions into the matching result mesh.
 */
namespace Morphing_V1
{
  using System;
  using System.Windows;
  using System.Windows.Media.Media3D;

  public partial class Window1 : Window
  {
    /// <summary>
    /// The nine fields hold only the current child's model, mesh and positions, and each loop pass
    /// overwrites them.
    /// </summary>
    GeometryModel3D normalModel = null;
    MeshGeometry3D normalMesh = null;
    Point3DCollection normalPositions = null;

    GeometryModel3D closeEyesModel = null;
    MeshGeometry3D closeEyesMesh = null;
    Point3DCollection closeEyesPositions = null;

    GeometryModel3D resModel = null;
    MeshGeometry3D resMesh = null;
    Point3DCollection resPositions = null;

    public Window1()
    {
      this.InitializeComponent();
    }

    private void slider1_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<System.Double> e)
    {
      // Example: a value of 25 with a maximum of 100 gives r = 0.25, so the result is 25% open
      // eyes and 75% closed eyes.
      double r = this.slider1.Value / this.slider1.Maximum;

      // The closed-eyes and result groups need at least as many children as the normal group.
      for (int i1 = 0; i1 < NormalOR32.Children.Count; i1++)
      {
        this.normalModel = NormalOR32.Children[i1] as GeometryModel3D;
        this.normalMesh = this.normalModel.Geometry as MeshGeometry3D;
        this.normalPositions = this.normalMesh.Positions;

        this.closeEyesModel = CloseEyesOR40.Children[i1] as GeometryModel3D;
        this.closeEyesMesh = this.closeEyesModel.Geometry as MeshGeometry3D;
        this.closeEyesPositions = this.closeEyesMesh.Positions;

        this.resModel = ResOR50.Children[i1] as GeometryModel3D;
        this.resMesh = this.resModel.Geometry as MeshGeometry3D;
        this.resPositions = this.resMesh.Positions;

        for (int j = 0; j < this.normalMesh.TriangleIndices.Count; j++)
        {
          Int32 normalIndex = this.normalMesh.TriangleIndices[j];
          Int32 closeEyesIndex = this.closeEyesMesh.TriangleIndices[j];

          // The closed-eyes index picks both the source vertex and the target vertex, so the
          // result mesh must use the closed-eyes vertex layout.
          this.resPositions[closeEyesIndex] 
            = new Point3D(
            this.normalPositions[normalIndex].X * r + this.closeEyesPositions[closeEyesIndex].X * (1 - r),
            this.normalPositions[normalIndex].Y * r + this.closeEyesPositions[closeEyesIndex].Y * (1 - r),
            this.normalPositions[normalIndex].Z * r + this.closeEyesPositions[closeEyesIndex].Z * (1 - r));
        }
        this.resMesh.Positions = this.resPositions;
      }
    }
  }
}
