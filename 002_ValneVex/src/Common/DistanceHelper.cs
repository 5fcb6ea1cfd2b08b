using static ValneVex.CDS.TaskItem;
using System;
using System.Collections.Generic;

namespace ValneVex.Common
{
    public class CoordItem
    {
        public double Lon { get; set; }
        public double Lat { get; set; }

        public CoordItem(double lon, double lat)
        {
            Lon = lon;
            Lat = lat;
        }

        /// <summary>
        /// Copies both values from coord, which must not be null.
        /// </summary>
        public void CLone(CoordItem coord)
        {
            this.Lon = coord.Lon;
            this.Lat = coord.Lat;
        }
    }
    public class DistanceHelper
    {
        /// <summary>
        /// Keeps the input order, which the summed legs follow.
        /// </summary>
        public static List<TurnPoint> FillTurnPoints(List<TurnpointItem> turnPoints)
        {
            List<TurnPoint> p = new List<TurnPoint>();
            foreach (var item in turnPoints)
            {
                p.Add(new TurnPoint(item.Position.X, item.Position.Y, item.Radius));
            }
            return p;
        }
        // Method to calculate the minimum and maximum coordinates of each turn point
        public static void CalculateDistances(List<TurnPoint> turnPoints)
        {
            // Iterate through the turn points excluding the first and last points
            for (int i = 0; i < 3; i++)
            {
                // Skips the first and last points, which keep their centre as Min and Max from the
                // constructor; lists of fewer than three points are left unchanged.
                for (int j = 1; j < turnPoints.Count - 1; j++)
                {
                    TurnPoint startPoint = turnPoints[j - 1];
                    TurnPoint currentPoint = turnPoints[j];
                    TurnPoint endPoint = turnPoints[j + 1];

                    // Calculate the directions of the incoming and outgoing legs
                    double angle1 = Math.Atan2(currentPoint.Y - startPoint.Y, currentPoint.X - startPoint.X);
                    double angle2 = Math.Atan2(endPoint.Y - currentPoint.Y, endPoint.X - currentPoint.X);

                    // Calculate the bisecting angle between the two angles, as the direction of
                    // the sum of their unit vectors, so 179 and -179 degrees give 180
                    double bisectAngle = NormalizeAngle(Math.Atan2(Math.Sin(angle1) + Math.Sin(angle2), Math.Cos(angle1) + Math.Cos(angle2)));

                    double minAngle = bisectAngle - Math.PI / 4; // 45 degrees
                    double maxAngle = bisectAngle + Math.PI / 4; // 45 degrees

                    // Calculate the minimum and maximum coordinates of the turn point on the sector arc
                    currentPoint.MinX = currentPoint.X + currentPoint.Radius * Math.Cos(minAngle);
                    currentPoint.MinY = currentPoint.Y + currentPoint.Radius * Math.Sin(minAngle);
                    currentPoint.MaxX = currentPoint.X + currentPoint.Radius * Math.Cos(maxAngle);
                    currentPoint.MaxY = currentPoint.Y + currentPoint.Radius * Math.Sin(maxAngle);

                    // Check if the path between the neighbouring min points crosses the radius towards the new min point
                    if (LinesCross(startPoint.MinX, startPoint.MinY, endPoint.MinX, endPoint.MinY, currentPoint.X, currentPoint.Y, currentPoint.MinX, currentPoint.MinY))
                    {
                        // Adjust the min coordinates to avoid crossing
                        currentPoint.MinX = currentPoint.X;
                        currentPoint.MinY = currentPoint.Y;
                    }
                }
            }
        }

        private static double NormalizeAngle(double angle)
        {
            // The result lies in [0, 2π); for example, -π/2 becomes 3π/2.
            while (angle < 0)
                angle += 2 * Math.PI;
            while (angle >= 2 * Math.PI)
                angle -= 2 * Math.PI;
            return angle;
        }

        // Function to check if two line segments cross each other
        private static bool LinesCross(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
        {
            double denom = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);
            if (denom == 0)
                return false; // Lines are parallel or collinear, no intersection
            double ua = ((x1 - x3) * (y3 - y4) - (y1 - y3) * (x3 - x4)) / denom;
            double ub = ((x1 - x3) * (y1 - y2) - (y1 - y3) * (x1 - x2)) / denom;
            return ua >= 0 && ua <= 1 && ub >= 0 && ub <= 1;
        }

        // Method to calculate the total minimum distance of the turn points from the first to the last
        public static double CalculateTotalMinDistance(List<TurnPoint> turnPoints)
        {
            double totalMinDistance = 0;
            // Sums consecutive legs, and an empty or single-point list gives 0. Without
            // CalculateDistances first, every leg runs centre to centre.
            for (int i = 1; i < turnPoints.Count; i++)
            {
                totalMinDistance += turnPoints[i - 1].MinDistanceTo(turnPoints[i]);
            }
            return totalMinDistance;
        }

        // Method to calculate the total maximum distance of the turn points from the first to the last
        public static double CalculateTotalMaxDistance(List<TurnPoint> turnPoints)
        {
            double totalMaxDistance = 0;
            for (int i = 1; i < turnPoints.Count; i++)
            {
                totalMaxDistance += turnPoints[i - 1].MaxDistanceTo(turnPoints[i]);
            }
            return totalMaxDistance;
        }
    }
    public class TurnPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double MinX { get; set; }
        public double MinY { get; set; }
        public double Radius { get; set; }

        public TurnPoint(double x, double y, double radius)
        {
            X = x;
            Y = y;
            Radius = radius;

            // Min and Max start at the centre, so points that CalculateDistances skips measure
            // their legs from the centre.
            MaxX = x;
            MaxY = y;
            MinX = x;
            MinY = y;
        }

        public double MinDistanceTo(TurnPoint other)
        {
            return Math.Sqrt(Math.Pow(other.MinX - MinX, 2) + Math.Pow(other.MinY - MinY, 2));
        }
        public double MaxDistanceTo(TurnPoint other)
        {
            return Math.Sqrt(Math.Pow(other.MaxX - MaxX, 2) + Math.Pow(other.MaxY - MaxY, 2));
        }
    }
}
