// The page's English strings.
const strings = {
    invalidGeoJson: "This layer could not be read as GeoJSON: ",
    invalidStyle: "The style of this layer could not be read: "
};
